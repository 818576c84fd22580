/*
 * Loads the mod into the server's registries and prints its items, recipes and benefits. It then
 * replays crafting and placing steps against one Server and prints each result or refusal. Every
 * Place call goes to that same Server, whose map of taken blocks carries over from step to step,
 * so the order matters: the Stone King at (-1, 0, 0) is refused while the table holds that block,
 * and accepted once Remove frees it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eco.Gameplay.Components;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Mods.TechTree;
using Eco.Shared.Math;
using LANNEVAN.Objects;

namespace Example
{
    /// <summary>Loads the mod as the game server does, then crafts, places and removes its objects.</summary>
    public static class Program
    {
        public static void Main()
        {
            // Load caches its list, so the registries are filled once per process however often it
            // is called.
            var items = Server.Load(typeof(CarvingTableLANNEVANObject).Assembly);
            Console.WriteLine($"Loaded {items.Count} items:");
            foreach (var item in items)
            {
                // ObjectTypeOf reads the first generic argument of the item's base class, so it
                // works only for items that derive straight from WorldObjectItem<T>.
                Console.WriteLine($"  {item.DisplayName} ({item.DisplayDescription}) places {Server.ObjectTypeOf(item).Name}");
            }
            foreach (var station in CraftingComponent.Recipes)
            {
                Console.WriteLine($"{station.Key.Name} crafts: {string.Join(", ", station.Value.Select(r => r.DisplayName))}");
            }

            var server = new Server();
            Console.WriteLine("Crafting:");
            // With no skill levels at all, Server.Craft refuses because the recipe asks for
            // Woodworking level 1.
            Craft(server, typeof(CarpentryTableObject), typeof(CarvingTableLANNEVANRecipe), "no skill", new Dictionary<Type, int>());
            for (var level = 0; level <= 2; level++)
            {
                // Each count is rounded up with Math.Ceiling, so a value such as 11.25 prints as
                // 12.
                Craft(server, typeof(CarpentryTableObject), typeof(CarvingTableLANNEVANRecipe), $"Woodworking 1, efficiency and speed {level}",
                    new Dictionary<Type, int> { [typeof(WoodworkingSkill)] = 1, [typeof(WoodworkingEfficiencySkill)] = level, [typeof(WoodworkingSpeedSkill)] = level });
            }
            Craft(server, typeof(CarvingTableLANNEVANObject), typeof(StoneKingLANNEVANRecipe), "Stoneworking 3", new Dictionary<Type, int> { [typeof(StoneworkingSkill)] = 3 });
            Craft(server, typeof(CarvingTableLANNEVANObject), typeof(StoneKingLANNEVANRecipe), "Stoneworking 4", new Dictionary<Type, int> { [typeof(StoneworkingSkill)] = 4 });
            // The table is checked before the skill, so this is refused as not crafted at the
            // Carpentry Table even though level 4 would be enough.
            Craft(server, typeof(CarpentryTableObject), typeof(StoneKingLANNEVANRecipe), "Stoneworking 4", new Dictionary<Type, int> { [typeof(StoneworkingSkill)] = 4 });
            foreach (var side in new[] { (Name: "recipe", Benefits: SkillModifiedValueManager.ObjectBenefits), (Name: "skill", Benefits: SkillModifiedValueManager.SkillBenefits) })
            {
                foreach (var benefit in side.Benefits.SelectMany(p => p.Value.Select(b => (p.Key, b.Link, b.Value))))
                {
                    // GetValue(0) gives the base value, since each level multiplies it by a factor
                    // and any factor to the power 0 is 1.
                    Console.WriteLine($"  benefit for {side.Name} {benefit.Key.Name}: {benefit.Link} {benefit.Value.Name}, {benefit.Value.GetValue(0)} min at level 0 of {benefit.Value.Skill.Name}");
                }
            }

            Console.WriteLine("Placing:");
            // Volume 30 meets the table's need of 25. The next line reads the returned object,
            // which is null when a placement is refused.
            var table = Place(server, Item.Get<CarvingTableLANNEVANItem>(), new Vector3i(0, 0, 0), 30);
            Console.WriteLine($"  its components: {string.Join(", ", table.Components.Select(c => c.GetType().Name))}; minimap category {table.GetComponent<MinimapComponent>().Category}");
            // Outdoors, so this is refused because the table must stand inside a room. (5, 0, 0)
            // stays free because a refused placement takes no blocks.
            Place(server, Item.Get<CarvingTableLANNEVANItem>(), new Vector3i(5, 0, 0), null);
            Place(server, Item.Get<CarvingTableLANNEVANItem>(), new Vector3i(5, 0, 0), 20);
            // Pieces start at x = 2 because the table at the origin takes blocks at x = 0 and x =
            // -1.
            var x = 2;
            foreach (var piece in items.Where(i => !(i is CarvingTableLANNEVANItem)))
            {
                Place(server, piece, new Vector3i(x++, 0, 0), null);
            }
            Place(server, Item.Get<StoneKingLANNEVANItem>(), new Vector3i(-1, 0, 0), null);
            // (0, 3, 5) is free, but its lowest block is at y = 3, not 0, so the piece is refused
            // for not standing on solid ground.
            Place(server, Item.Get<StoneKingLANNEVANItem>(), new Vector3i(0, 3, 5), null);
            server.Remove(table);
            Console.WriteLine("  removed the Carving Table");
            Place(server, Item.Get<StoneKingLANNEVANItem>(), new Vector3i(-1, 0, 0), null);
        }

        private static void Craft(Server server, Type table, Type recipe, string crafter, Dictionary<Type, int> levels)
        {
            var craft = server.Craft(table, recipe, levels);
            var text = craft.Refusal != null ? "refused: " + craft.Refusal :
                $"{string.Join(", ", craft.Products.Select(p => $"{p.Count} {p.Item.DisplayName}"))} for {string.Join(", ", craft.Ingredients.Select(i => $"{i.Count} {i.Item.DisplayName}"))} in {craft.Minutes} min";
            Console.WriteLine($"  {recipe.Name} at {table.Name}, {crafter}: {text}");
        }

        /// <summary>
        /// Returns the placed object, or null when the placement was refused.
        /// </summary>
        private static WorldObject Place(Server server, Item item, Vector3i position, int? roomVolume)
        {
            var placement = server.Place(item, position, roomVolume);
            var room = roomVolume == null ? "outdoors" : $"in a room of volume {roomVolume}";
            var text = placement.Refusal != null ? "refused: " + placement.Refusal : $"{placement.Object.DisplayName} takes {string.Join(" ", placement.Blocks)}";
            Console.WriteLine($"  {item.DisplayName} at {position} {room}: {text}");
            return placement.Object;
        }
    }
}
