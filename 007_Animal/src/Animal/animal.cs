namespace Animal
{
    /// <summary>
    /// Represents an animal with basic behaviors like sleeping, eating, and sporting.
    /// </summary>
    public class animal
    {
        /// <summary>
        /// Virtual so subtypes can replace each fixed text.
        /// </summary>
        public virtual string Sleep() { return "Sleeping"; }
        public virtual string Eat() { return "Eat any thing"; }
        public virtual string Sport() { return "Sporting"; }
        public virtual string NameIs() { return "animal"; }
        /// <summary>
        /// Public mutable field starting at 6; GetWeight reads it, so any direct assignment changes
        /// what GetWeight returns unless a subtype overrides it.
        /// </summary>
        public double Weight = 6;

        /// <summary>
        /// Returns the animal's weight.
        /// </summary>
        /// <returns>The weight.</returns>
        public virtual double GetWeight()
        {
            return Weight;
        }
    }
}
