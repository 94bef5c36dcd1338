using System;

public class contractorTest {
  static void Main() {
    Contractors contractors = new Contractors();
    
    // Add contractors to the list. 
    contractors.Add("Alex Sample", 12);
    contractors.Add("Jordan Example", 25);
    contractors.Add("Casey Placeholder", 65);
    contractors.Add("Morgan Demo", 48);
    
    // Use normal enumerator syntax to enumerate the list.
    foreach (Contractor contractor in contractors) {
      // WriteLine uses Contractor.ToString for the name and rate text.
      Console.WriteLine(contractor);
    }
      
    // Keeps the console window open until Enter is pressed.
    Console.ReadLine();
  }
}
