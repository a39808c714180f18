/*
 * Abstract base whose subclasses implement Authenticate; it holds a protected Url string.
 */
namespace Cello.DigitalSignature
{
    public abstract class Base
    {
        protected string Url = "";
        protected Base()
        { }

        public abstract bool Authenticate();
    }
}
