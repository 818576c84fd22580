// A plain stand-in for the game server's API: world objects, their blocks and components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Eco.Gameplay.Blocks;
using Eco.Shared.Localization;

namespace Eco.Gameplay.Objects
{
    /// <summary>Gives every object of the marked type one component of the named type.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponentAttribute : Attribute
    {
        public RequireComponentAttribute(Type componentType)
        {
            this.ComponentType = componentType;
        }

        public Type ComponentType { get; }
    }

    /// <summary>An object placed in the world.</summary>
    public abstract class WorldObject
    {
        private static readonly Dictionary<Type, List<BlockOccupancy>> occupancies = new Dictionary<Type, List<BlockOccupancy>>();

        private readonly List<object> components = new List<object>();

        public abstract LocString DisplayName { get; }

        /// <summary>The components that the type's [RequireComponent] attributes gave this object.</summary>
        public IReadOnlyList<object> Components => this.components;

        public static void AddOccupancy<T>(List<BlockOccupancy> occupancy) where T : WorldObject
        {
            occupancies[typeof(T)] = occupancy;
        }

        /// <summary>The blocks that AddOccupancy kept for an object type.</summary>
        public static IReadOnlyList<BlockOccupancy> GetOccupancy(Type objectType)
        {
            return occupancies[objectType];
        }

        /// <summary>Creates an object as the server does when it is placed: its components, then Initialize.</summary>
        public static WorldObject Create(Type objectType)
        {
            var worldObject = (WorldObject)Activator.CreateInstance(objectType);
            foreach (var required in objectType.GetCustomAttributes<RequireComponentAttribute>())
            {
                worldObject.components.Add(Activator.CreateInstance(required.ComponentType));
            }
            worldObject.Initialize();
            return worldObject;
        }

        public T GetComponent<T>()
        {
            return this.components.OfType<T>().First();
        }

        protected virtual void Initialize()
        {
        }

        /// <summary>Called when the object is removed from the world; the stand-in has nothing to tear down.</summary>
        public virtual void Destroy()
        {
        }
    }
}
