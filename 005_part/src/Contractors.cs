using System;
using System.Collections;

/// <summary>
/// Represents an individual contractor.
/// </summary>
public class Contractor
{
  private string name;
  private int rate;
 
  // Create a new contractor and specify the name and rate.
  public Contractor(string Name, int Rate)
  {
    name = Name; 
    rate = Rate; 
  }
 
  // Returns a string representation of the contractor.
  public override string ToString()
  {
    // The ".00" format on an int always shows two zero decimals, so rate 12 prints as "Alex Sample
    // [$12.00]", with the current culture's decimal separator.
    return String.Format("{0} [${1:.00}]", name, rate);
  }
}

/// <summary>
/// Represents a collection of contractors.
/// </summary>
public class Contractors : IEnumerable
{
  private ArrayList items = new ArrayList();

  // Allows enumerating the collection via foreach loops.
  public IEnumerator GetEnumerator()
  {
    // Count is re-read on every step, so items added while looping are also yielded.
    for (int i = 0; i < Count; i++)
      yield return this[i];
  }

  // Adds a new contractor to the collection.
  public int Add(string Name, int Rate)
  {
    // Returns the zero-based index of the new contractor.
    return items.Add(new Contractor(Name, Rate));
  }
  
  // Allows accessing a contractor via an index.
  public Contractor this[int Index]
  {
    // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
    get { return (Contractor)items[Index]; }
  }
  
  // Returns the number of contractors.
  public int Count
  {
    get { return items.Count; }
  }
}
