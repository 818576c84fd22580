/*
 * Checks Server.Place's refusals and the blocks and components of placed objects. The Carving
 * Table needs a room of volume 25, chess pieces stand outdoors on free ground, and Remove frees
 * the table's blocks.
 */
using System.Collections.Generic;
using System.Linq;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.Items;
using Eco.Shared.Math;
using Example;
using LANNEVAN.Objects;
using Xunit;

namespace Tests
{
    public class PlacingTests
    {
        private readonly List<Item> items = Server.Load(typeof(CarvingTableLANNEVANObject).Assembly);
        /// <summary>
        /// xUnit makes a new instance for each test, so each starts with an empty world and
        /// positions can repeat across tests.
        /// </summary>
        private readonly Server server = new Server();

        [Fact]
        public void CarvingTablePlacesOnlyInARoomOfVolume25()
        {
            var table = Item.Get<CarvingTableLANNEVANItem>();
            Assert.Contains("inside a room", this.server.Place(table, new Vector3i(3, 0, 3), null).Refusal);
            Assert.Contains("volume 25", this.server.Place(table, new Vector3i(3, 0, 3), 24).Refusal);

            var placement = this.server.Place(table, new Vector3i(3, 0, 3), 25);
            // The blocks follow the occupancy list's order: offsets (0, 0, 0), (0, 1, 0), (-1, 0,
            // 0) and (-1, 1, 0) from (3, 0, 3).
            Assert.Equal(new[] { new Vector3i(3, 0, 3), new Vector3i(3, 1, 3), new Vector3i(2, 0, 3), new Vector3i(2, 1, 3) }, placement.Blocks);
            Assert.IsType<CarvingTableLANNEVANObject>(placement.Object);
            Assert.Equal(7, placement.Object.Components.Select(c => c.GetType()).Distinct().Count());
            Assert.Equal("Crafting", placement.Object.GetComponent<MinimapComponent>().Category);
        }

        [Fact]
        public void ChessPiecesPlaceOutdoorsOnFreeGround()
        {
            var pieces = this.items.Where(i => !(i is CarvingTableLANNEVANItem)).ToList();
            Assert.Equal(12, pieces.Count);
            for (var x = 0; x < pieces.Count; x++)
            {
                var placement = this.server.Place(pieces[x], new Vector3i(x, 0, 0), null);
                Assert.IsType(Server.ObjectTypeOf(pieces[x]), placement.Object);
                Assert.Equal(new[] { new Vector3i(x, 0, 0), new Vector3i(x, 1, 0) }, placement.Blocks);
                Assert.NotNull(placement.Object.GetComponent<PropertyAuthComponent>());
                Assert.NotNull(placement.Object.GetComponent<SolidGroundComponent>());
            }
            // (0, 1, 0) is piece 0's upper block, and the taken check runs before the ground
            // check, so this is refused as taken.
            Assert.Contains("is taken", this.server.Place(pieces[0], new Vector3i(0, 1, 0), null).Refusal);
            // At (0, 1, 5) the blocks are free, but the lowest is at y = 1, not 0.
            Assert.Contains("solid ground", this.server.Place(pieces[0], new Vector3i(0, 1, 5), null).Refusal);
        }

        [Fact]
        public void RemovingTheTableFreesItsBlocks()
        {
            var table = this.server.Place(Item.Get<CarvingTableLANNEVANItem>(), new Vector3i(0, 0, 0), 25).Object;
            this.server.Remove(table);

            // The Stone King takes (-1, 0, 0) and (-1, 1, 0), both of which were the table's
            // blocks before Remove.
            Assert.Null(this.server.Place(Item.Get<StoneKingLANNEVANItem>(), new Vector3i(-1, 0, 0), null).Refusal);
        }
    }
}
