/*
 * Defines a base animal whose virtual methods return default descriptions, and three subclasses
 * that override some of them; a call through an animal reference gives the subclass text where it
 * is overridden and the base text otherwise.
 */
using System;

namespace Animal
{
    public class animal
    {
        public virtual string Sleep()
        {
            return "Sleeping";
        }
        public virtual string Eat()
        {
            return "Eat any thing";
        }
        public virtual string Sport()
        {
            return "Sporting";
        }
        public virtual string NameIs()
        {
            return "animal";
        }
        public virtual Double GetWeight()
        {
            return Weight;
        }
        /// <summary>
        /// Public field read by GetWeight; no subclass overrides GetWeight, so each returns 6.0
        /// unless this field is reassigned.
        /// </summary>
        public Double Weight = 6.0;

    }

    public class cat:animal
    {
        public override string Sleep()
        {
            return"Sleeping at daytime";
        }
        public override string Eat()
        {
            return"Eat Fish";
        }
        public override string NameIs()
        {
            return"Cat";
        }
    }

    public class dog:animal
    {
        public override string Sport()
        {
            return"Running";
        }

        public override string Eat()
        {
            return"Eat Bone";
        }

        public override string NameIs()
        {
            return "Dog";
        }
        /// <summary>
        /// Static, so it is called on the dog type itself, not through an animal reference.
        /// </summary>
        public static String Exclaim()
        {
            return"My God";
        }

    }


    /// <summary>
    /// pig keeps the base Eat, so its Eat() returns "Eat any thing".
    /// </summary>
    public class pig:animal
    {
        public override string Sleep()
        {
            return "always Sleeping";
        }
        public override string Sport()
        {
            return "Never sporting";
        }
        public override string NameIs()
        {
            return"Pig";
        }
    }
    }
