using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Eco.Gameplay.Components;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Skills;
using Eco.Shared.Math;

namespace Example
{
    /// <summary>What a crafting step gives: the reason it was refused, or its products, ingredients and minutes.</summary>
    public record Craft(string Refusal, List<(Item Item, int Count)> Products, List<(Item Item, int Count)> Ingredients, float Minutes);

    /// <summary>What a placing step gives: the reason it was refused, or the object and the blocks it takes.</summary>
    public record Placement(string Refusal, WorldObject Object, List<Vector3i> Blocks);

    /// <summary>
    /// The game server's part: it loads the mod, crafts its recipes and places its objects in a
    /// plain world, where only the layer below y = 0 is solid ground.
    /// </summary>
    public class Server
    {
        private static List<Item> items;

        private readonly Dictionary<Vector3i, WorldObject> taken = new Dictionary<Vector3i, WorldObject>();

        /// <summary>
        /// Loads the mod as the server does at its start, once: runs each world object type's static
        /// constructor, registers each item and creates each recipe. Gives the mod's world object items.
        /// </summary>
        public static List<Item> Load(Assembly mod)
        {
            if (items == null)
            {
                var types = mod.GetTypes();
                foreach (var type in types.Where(t => t.IsSubclassOf(typeof(WorldObject))))
                {
                    RuntimeHelpers.RunClassConstructor(type.TypeHandle);
                }
                items = types.Where(t => t.IsSubclassOf(typeof(Item))).Select(Item.Get).ToList();
                foreach (var type in types.Where(t => t.IsSubclassOf(typeof(Recipe))))
                {
                    Activator.CreateInstance(type);
                }
            }
            return items;
        }

        /// <summary>The object type that a world object item places.</summary>
        public static Type ObjectTypeOf(Item item)
        {
            return item.GetType().BaseType.GetGenericArguments()[0];
        }

        /// <summary>Crafts a recipe at a table for a crafter with these skill levels; a skill not given is level 0.</summary>
        public Craft Craft(Type tableType, Type recipeType, Dictionary<Type, int> levels)
        {
            var recipe = Recipe.Get(recipeType);
            int Level(Type skill) => skill == null ? 0 : levels.GetValueOrDefault(skill);
            if (!CraftingComponent.Recipes.GetValueOrDefault(tableType, new List<Recipe>()).Contains(recipe))
            {
                return new Craft($"{recipe.DisplayName} is not crafted at {tableType.Name}", null, null, 0);
            }
            foreach (var required in recipeType.GetCustomAttributes<RequiresSkillAttribute>())
            {
                if (Level(required.Skill) < required.Level)
                {
                    return new Craft($"{recipe.DisplayName} needs {required.Skill.Name} level {required.Level}", null, null, 0);
                }
            }
            List<(Item, int)> Counts(CraftingElement[] elements) =>
                elements.Select(e => (e.Item, (int)Math.Ceiling(e.Quantity.GetValue(Level(e.Skill))))).ToList();
            return new Craft(null, Counts(recipe.Products), Counts(recipe.Ingredients), recipe.CraftMinutes.GetValue(Level(recipe.CraftMinutes.Skill)));
        }

        /// <summary>Places an item's object at a position; roomVolume is the volume of the room around it, null outdoors.</summary>
        public Placement Place(Item item, Vector3i position, int? roomVolume)
        {
            var objectType = ObjectTypeOf(item);
            var blocks = WorldObject.GetOccupancy(objectType).Select(o => position + o.Offset).ToList();
            var volume = objectType.GetCustomAttribute<RequireRoomVolumeAttribute>();
            string refusal = null;
            if (blocks.Any(this.taken.ContainsKey))
            {
                refusal = $"{item.DisplayName}: a block at {blocks.First(this.taken.ContainsKey)} is taken";
            }
            else if (objectType.IsDefined(typeof(RequireRoomContainmentAttribute)) && roomVolume == null)
            {
                refusal = $"{item.DisplayName} must be placed inside a room";
            }
            else if (volume != null && roomVolume < volume.Volume)
            {
                refusal = $"{item.DisplayName} needs a room of volume {volume.Volume}, this one has {roomVolume}";
            }
            else if (objectType.GetCustomAttributes<RequireComponentAttribute>().Any(r => r.ComponentType == typeof(SolidGroundComponent)) && blocks.Min(b => b.Y) != 0)
            {
                refusal = $"{item.DisplayName} must stand on solid ground";
            }
            if (refusal != null)
            {
                return new Placement(refusal, null, null);
            }
            var placed = WorldObject.Create(objectType);
            blocks.ForEach(b => this.taken[b] = placed);
            return new Placement(null, placed, blocks);
        }

        /// <summary>Removes an object from the world: destroys it and frees its blocks.</summary>
        public void Remove(WorldObject placed)
        {
            placed.Destroy();
            foreach (var block in this.taken.Where(p => p.Value == placed).Select(p => p.Key).ToList())
            {
                this.taken.Remove(block);
            }
        }
    }
}
