// Stand-in for Zenject's bind chain (Zenject): what one Bind<T>() call says.
namespace Zenject
{
    public class Binding
    {
        internal Binding(System.Type contractType)
        {
            ContractType = contractType;
            ConcreteType = contractType;
        }

        internal System.Type ContractType { get; }

        internal System.Type ConcreteType { get; private set; }

        internal object Id { get; private set; }

        internal object Instance { get; set; }

        internal bool Single { get; private set; }

        public Binding WithId(object id)
        {
            Id = id;
            return this;
        }

        /// <summary>
        /// Any type is accepted here; in Zenject the concrete type must derive from the contract
        /// type.
        /// </summary>
        public Binding To<TConcrete>()
        {
            ConcreteType = typeof(TConcrete);
            return this;
        }

        public Binding FromInstance(object instance)
        {
            Instance = instance;
            return this;
        }

        public Binding AsSingle()
        {
            Single = true;
            return this;
        }
    }
}
