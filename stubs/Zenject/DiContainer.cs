// Stand-in for Zenject.DiContainer (Zenject): bindings by type and id, resolved here or in the parent
// container; objects it makes or is handed are injected through their [Inject] members.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zenject
{
    public class DiContainer
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        private readonly DiContainer parent;
        private readonly List<Binding> bindings = new List<Binding>();

        public DiContainer(DiContainer parent)
        {
            this.parent = parent;
        }

        public Binding Bind<T>()
        {
            var binding = new Binding(typeof(T));
            bindings.Add(binding);
            return binding;
        }

        /// <summary>
        /// Runs the installers, then injects the instances they bound.
        /// </summary>
        public void Install(IEnumerable<MonoInstaller> installers)
        {
            foreach (var installer in installers)
            {
                installer.Container = this;
                installer.InstallBindings();
            }
            foreach (var binding in bindings.Where(b => b.Instance != null)) Inject(binding.Instance);
        }

        public object Resolve(Type type, object id)
        {
            // A type bound twice resolves to the last binding here, while Zenject's Resolve throws
            // when several bindings match.
            var binding = bindings.LastOrDefault(b => b.ContractType == type && Equals(b.Id, id));
            if (binding == null)
            {
                return parent != null ? parent.Resolve(type, id) : throw new InvalidOperationException($"Unable to resolve {type.Name}" + (id != null ? $" with id {id}" : ""));
            }
            if (binding.Instance != null) return binding.Instance;
            var made = Instantiate(binding.ConcreteType);
            if (binding.Single) binding.Instance = made;
            return made;
        }

        public void Inject(object target)
        {
            // Only [Inject] methods are called here; Zenject also fills [Inject] fields and
            // properties.
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (var method in type.GetMethods(Members).Where(m => m.IsDefined(typeof(InjectAttribute))))
                {
                    method.Invoke(target, Arguments(method));
                }
            }
        }

        private object Instantiate(Type type)
        {
            var constructors = type.GetConstructors(Members);
            var constructor = constructors.FirstOrDefault(c => c.IsDefined(typeof(InjectAttribute))) ?? constructors.OrderBy(c => c.GetParameters().Length).First();
            var made = constructor.Invoke(Arguments(constructor));
            Inject(made);
            return made;
        }

        private object[] Arguments(MethodBase method)
            => method.GetParameters().Select(p => Resolve(p.ParameterType, p.GetCustomAttribute<InjectAttribute>()?.Id)).ToArray();
    }
}
