// A plain stand-in for the game server's API: the components and room rules of world objects.
using System;
using System.Collections.Generic;
using Eco.Gameplay.Items;

namespace Eco.Gameplay.Components
{
    public class AttachmentComponent
    {
    }

    public class LinkComponent
    {
    }

    public class SolidGroundComponent
    {
    }

    public class RoomRequirementsComponent
    {
    }

    public class MinimapComponent
    {
        /// <summary>The category under which the object shows on the minimap.</summary>
        public string Category { get; private set; }

        public void Initialize(string category)
        {
            this.Category = category;
        }
    }

    public class CraftingComponent
    {
        private static readonly Dictionary<Type, List<Recipe>> recipes = new Dictionary<Type, List<Recipe>>();

        /// <summary>Makes the recipe craftable at tables of the given object type.</summary>
        public static void AddRecipe(Type tableType, Recipe recipe)
        {
            if (!recipes.TryGetValue(tableType, out var list))
            {
                recipes[tableType] = list = new List<Recipe>();
            }
            list.Add(recipe);
        }

        /// <summary>The recipes registered at each table type.</summary>
        public static IReadOnlyDictionary<Type, List<Recipe>> Recipes => recipes;
    }

    /// <summary>The object can only be placed inside a room.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequireRoomContainmentAttribute : Attribute
    {
    }

    /// <summary>The room around the object must have at least this volume.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequireRoomVolumeAttribute : Attribute
    {
        public RequireRoomVolumeAttribute(int volume)
        {
            this.Volume = volume;
        }

        public int Volume { get; }
    }
}

namespace Eco.Gameplay.Components.Auth
{
    public class PropertyAuthComponent
    {
    }
}
