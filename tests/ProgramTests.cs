/*
 * Runs the built programs under mono as child processes in fresh temporary folders, types their
 * input and compares their UTF-8 output with the expected text. Two libraries' classes are also
 * tested directly in this process. On Unix, Path.Combine keeps a backslashed Windows-style name
 * such as c:\MyTextFile.txt as one file name inside the folder, so files the programs write are
 * looked up there. The Word test clicks a GUI button with xdotool and polls for the saved file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Animal;
using Xunit;

public class ProgramTests
{
    /// <summary>
    /// Root is four folders above the test binary's folder, and Exe joins it with a project folder
    /// and bin/Debug/net48, so moving the test project changes this count.
    /// </summary>
    static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));

    static string Exe(string folder, string name)
    {
        return Path.Combine(Root, folder, "bin/Debug/net48", name);
    }

    static string NewFolder()
    {
        // A new GUID-named folder for each call keeps a test from seeing files that another test
        // or an earlier run wrote.
        return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
    }

    static Process Start(string file, string arguments, string dir)
    {
        var info = new ProcessStartInfo(file, arguments) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
        // LANG makes mono write console text as UTF-8, matching StandardOutputEncoding, so the
        // Chinese output compares equal.
        info.EnvironmentVariables["LANG"] = "C.UTF-8";
        // ConfigTest's backslashed App.config path resolves only with MONO_IOMAP, as its README start says.
        if (arguments.EndsWith("ConfigTest.exe\""))
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
        // The MONO_IOMAP check matches only when the quoted path of ConfigTest.exe is the last
        // argument.
        return Process.Start(info);
    }

    // Runs the exe under mono in dir, types the input, and returns what it prints.
    static string Run(string exe, string dir, string input = "")
    {
        using (Process p = Start("mono", "\"" + exe + "\"", dir))
        {
            // Closing stdin after the input gives the program an end of input. The whole output is
            // read before WaitForExit, so a full pipe cannot stall the child.
            p.StandardInput.Write(input);
            p.StandardInput.Close();
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void DecryptorPrintsWhatEncryptorWrote()
    {
        string dir = NewFolder();
        Run(Exe("003_Encryptor/src/Encryptor", "Encryptor.exe"), dir);
        // Encryptor must run first in the same folder so that Decryptor finds what it wrote there.
        Assert.Equal("D35-168-0988-1333\n", Run(Exe("001_ConfigTest/src/Decryptor", "Decryptor.exe"), dir));
    }

    [Fact]
    public void TestCreatesPrintsAndAppendsItsFile()
    {
        string dir = NewFolder();
        Assert.Equal("文件创建成功！\n测试\n成功\n文件添加成功！\n", Run(Exe("003_Encryptor/src/TEST", "TEST.exe"), dir, "\n\n\n"));
        // The file holds the two printed lines followed by the appended third line.
        Assert.Equal(new[] { "测试", "成功", "Microsoft C# .NET可视化程序设计" }, File.ReadAllLines(Path.Combine(dir, @"c:\MyTextFile.txt")));
    }

    [Fact]
    public void TraceTestPrintsItsTraceAndTestClassReport()
    {
        Assert.Equal("Trace is on\nTraceTest.exe Information: 0 : This is a Information.\nTraceTest.exe Warning: 0 : This is a Warning!\n"
            + "TraceTest.exe Error: 0 : This is a Error!\n49 is less than 50. (report from another module)\nPress ENTER to exit...\n",
            Run(Exe("003_Encryptor/src", "TraceTest.exe"), NewFolder()));
    }

    [Fact]
    public void VeterinaryClinicRefusesTheWhale()
    {
        Assert.Equal("Can not add a whale as a patient. Who do you think we are Sea World!\npetCat\npetFish\nPress Enter to exit...\n",
            Run(Exe("004_part/src", "VeterinaryClinic.exe"), NewFolder()));
    }

    [Fact]
    public void PatientsAdmitsMammalsFishAndReptilesOnly()
    {
        var patients = new Patients();
        var dog = new Dog();
        patients.AdmitPatient(new Whale());
        patients.AdmitPatient(dog);
        patients.AdmitPatient(new Reptile());
        patients.AdmitPatient("a stone");
        // The whale and the string are refused, so only the dog and the reptile count, giving 2.
        // After the dog leaves, the Reptile is the single patient, and discharging a cat that was
        // never admitted throws.
        Assert.Equal(2, patients.Count);
        patients.DischargePatient(dog);
        Assert.IsType<Reptile>(Assert.Single(patients));
        Assert.Throws<ArgumentException>(() => patients.DischargePatient(new Cat()));
    }

    [Fact]
    public void ContractorTestListsTheContractors()
    {
        Assert.Equal("Alex Sample [$12.00]\nJordan Example [$25.00]\nCasey Placeholder [$65.00]\nMorgan Demo [$48.00]\n",
            Run(Exe("005_part/src", "contractorTest.exe"), NewFolder()));
    }

    [Fact]
    public void KindsOverrideSomeMembersAndInheritTheRest()
    {
        animal dog = new dog(), pig = new pig();
        Assert.Equal("Sleeping", dog.Sleep());
        Assert.Equal("Running", dog.Sport());
        Assert.Equal("Never sporting", pig.Sport());
        Assert.Equal("Eat any thing", pig.Eat());
        // Exclaim is called on the type itself.
        Assert.Equal("My God", Animal.dog.Exclaim());
    }

    [Fact]
    public void Test1ListsTheSubclassesOfAnimal()
    {
        // test1 reads C:\Animal.dll, taken as a single name in its working folder. The real
        // library gives the three subclasses. VeterinaryClinic.exe copied over it has no animal
        // base class, so test1 prints its other message.
        string dir = NewFolder(), dll = Path.Combine(dir, @"C:\Animal.dll"), test1 = Exe("007_Animal/src/test1", "test1.exe");
        File.Copy(Exe("002_Animal/src", "Animal.dll"), dll);
        Assert.Equal("Cat, 6\nDog, 6\nPig, 6\n", Run(test1, dir));
        File.Copy(Exe("004_part/src", "VeterinaryClinic.exe"), dll, true);
        Assert.Equal("DLL中没有基类animal\n", Run(test1, dir));
    }

    [Fact]
    public void ConfigTestKeepsTheSavedSectionAcrossRuns()
    {
        // The exe is copied into a fresh bin/Debug folder so that the .config it saves sits beside
        // this copy.
        string dir = Directory.CreateDirectory(Path.Combine(NewFolder(), "bin/Debug")).FullName, exe = Path.Combine(dir, "ConfigTest.exe");
        File.Copy(Exe("001_ConfigTest/src/ConfigTest", "ConfigTest.exe"), exe);
        Run(exe, dir, "createSection\nsaveSection\n");
        string home = "Name: Home Url: http://www.home.example Port: 0\n";
        // Each Run is a new process, so this proves the section was saved: the default Home entry,
        // the School entry on port 1024, then the count.
        Assert.Equal(home + "Name: School Url: http://www.school.example Port: 1024\n2\n", Run(exe, dir, "showSection\n"));
        Run(exe, dir, "removeElement School\nsaveSection\n");
        Assert.Equal(home + "1\n", Run(exe, dir, "showSection\n"));
        Run(exe, dir, "removeSection\nsaveSection\n");
        Assert.DoesNotContain("url", File.ReadAllText(exe + ".config"));
    }

    [Fact]
    public void Word87Button1SavesTheSalesReport()
    {
        string dir = NewFolder(), doc = Path.Combine(dir, @"C:\SaleDocument.doc");
        using (Process word87 = Start("mono", "\"" + Exe("006_word87/src", "word87.exe") + "\"", dir))
        {
            // xdotool waits, for at most 30 seconds, for a visible window named button1 and clicks
            // at 10,10 inside it.
            Start("xdotool", "search --sync --onlyvisible --name ^button1$ mousemove --window %1 10 10 click 1", dir).WaitForExit(30000);
            // Polls up to 100 times every 200 ms (20 s) for the file, then waits 500 ms more so
            // the write can finish before the kill.
            for (int i = 0; i < 100 && !File.Exists(doc); i++)
                Thread.Sleep(200);
            Thread.Sleep(500);
            word87.Kill();
        }
        // The header comes first, then the main text, then the footer, in the order the stub's
        // SaveAs writes them.
        Assert.Equal("第一季度销售报告\n{ DATE }    { TIME }\n第一季度销售报告\n销售数据统计\n在此写入销售统计数据。\n销售数据分析\n在此写入对销售统计数据的分析。\n"
            + "销售趋势分析\n在此写入销售趋势的分析。\n销售配比分析\n在此写入销售配比的分析。\n总结\n本季度销售情况总结。\n{ PAGE } / { NUMPAGES }\n",
            File.ReadAllText(doc));
    }
}
