#define TRACE

using System;
using System.Diagnostics;

public class TraceTest
{
    private static void Main()
    {
        // Create a new instance of the ConsoleTraceListener type.
        ConsoleTraceListener listen = new ConsoleTraceListener();

        // Start the trace.
        Trace.Listeners.Add(listen);

        // Write output to demonstrate the trace is working.
        Trace.WriteLine("Trace is on");

        // Write Information
        Trace.TraceInformation("This is a Information.");

        Trace.TraceWarning("This is a Warning!");
        Trace.TraceError("This is a Error!");

        // Call another module outside this one.
        TestClass t = new TestClass();
        t.DoSomething();

        // Instruct the user how to get back to the command shell.
        Trace.WriteLine("Press ENTER to exit...");

        // Make sure everything is written.
        Trace.Close();

        // Runs after Trace.Close, so the prompt above is already on the console while waiting.
        Console.ReadLine();
    }

    /// <summary>
    /// Level "1" maps to TraceLevel.Error; this switch is never read here, so it gates none of the
    /// output.
    /// </summary>
    private static TraceSwitch ts =
        new TraceSwitch("General", "Entire Application", "1");
}

internal class TestClass
{
    public void DoSomething()
    {
        // 49 is below 50, so the condition always holds and the message is always written.
        int i = 49;
        Trace.WriteLineIf(i < 50, i + " is less than 50. (report from another module)");
    }
}
