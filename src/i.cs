/*
 * Keeps one name, set by the constructor and read or replaced through the virtual property vl,
 * which subclasses may override.
 */
namespace App
{
    internal class i
    {
        private string name;

        public virtual string vl
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        public i( string name )
        {
            this.name = name;
        }
    }
}
