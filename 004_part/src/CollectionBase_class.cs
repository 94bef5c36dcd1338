using System;
using System.Collections;
// mammal, fish and reptile base classes
public class Mammal
{
}

public class Dog : Mammal
{
}

public class Cat : Mammal
{
}

public class Whale : Mammal
{
}

public class Fish
{
}

public class Reptile
{
}
public class Patients : CollectionBase
{
    /// <summary>
    /// Anything not a mammal, fish or reptile is dropped without a message; Dog and Cat pass
    /// through the Mammal check.
    /// </summary>
    public void AdmitPatient(object patient)
    {
        // Whale derives from Mammal, so it must be tested before the Mammal check or it would be
        // admitted.
        if (patient is Whale)
            Console.WriteLine(
                "Can not add a whale as a patient. Who do you think we are Sea World!");
        else
            if (patient is Mammal | patient is Fish | patient is Reptile)
            List.Add(patient);
    }

    public void DischargePatient(object patient)
    {
        // Removing an object that was never admitted throws ArgumentException, since CollectionBase's
        // List.Remove does so when not found.
        List.Remove(patient);
    }
}
public class VeterinaryClinic
{
    static public void Main()
    {
        Cat myCat = new Cat();
        Whale myWhale = new Whale();
        Fish myFish = new Fish();

        // initialise the collection class
        Patients myPatients = new Patients();

        // add the pets to the collection class
        myPatients.AdmitPatient(myCat);
        // This whale is only reported and not added, so two patients are listed.
        myPatients.AdmitPatient(myWhale);
        myPatients.AdmitPatient(myFish);

        // print out who visited the clinic today
        foreach(object pet in myPatients)
        Console.WriteLine("pet" + pet);

        // wait for a hit on Enter key before exiting		
        Console.WriteLine("Press Enter to exit...");
        Console.ReadLine();
    }
}
