/*
 * Checks that Load returns the Carving Table item plus a stone and a wood item for each of six
 * chess pieces, with the expected names and descriptions, and that it puts one recipe at each
 * table.
 */
using System.Linq;
using Eco.Gameplay.Components;
using Eco.Mods.TechTree;
using Example;
using LANNEVAN.Objects;
using Xunit;

// The mod's registries are the server's, one per process: the tests share them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class LoadTests
    {
        [Fact]
        public void LoadFindsTheItemsAndPutsTheRecipesAtTheirTables()
        {
            var items = Server.Load(typeof(CarvingTableLANNEVANObject).Assembly);

            var pieces = new[] { "King", "Queen", "Bishop", "Knight", "Rook", "Pawn" };
            var names = new[] { "Carving Table" }.Concat(pieces.Select(p => "Stone " + p)).Concat(pieces.Select(p => "Wood " + p));
            // Both sides are sorted, so the order in which GetTypes lists the types does not
            // matter.
            Assert.Equal(names.OrderBy(n => n), items.Select(i => i.DisplayName.Text).OrderBy(n => n));
            foreach (var item in items)
            {
                Assert.Equal(item.GetType().Name.Replace("Item", "Object"), Server.ObjectTypeOf(item).Name);
                // Pieces take the first word of their name, so Stone King is described as Stone
                // Chess Piece.
                var description = item is CarvingTableLANNEVANItem ? "A table for carving both stone and wood." : item.DisplayName.Text.Split(' ')[0] + " Chess Piece";
                Assert.Equal(description, item.DisplayDescription.Text);
            }
            Assert.IsType<CarvingTableLANNEVANRecipe>(Assert.Single(CraftingComponent.Recipes[typeof(CarpentryTableObject)]));
            Assert.IsType<StoneKingLANNEVANRecipe>(Assert.Single(CraftingComponent.Recipes[typeof(CarvingTableLANNEVANObject)]));
        }
    }
}
