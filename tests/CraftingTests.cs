/*
 * Checks through Server.Craft that the Carving Table recipe is refused below Woodworking 1, crafts
 * at the Carpentry Table, scales its ingredients with efficiency and scales its minutes with
 * speed. It also checks that the Stone King recipe needs Stoneworking 4 and crafts only at the
 * Carving Table. Each recipe's craft time must be registered once as a benefit of the recipe and
 * once as a benefit of its speed skill.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Mods.TechTree;
using Example;
using LANNEVAN.Objects;
using Xunit;

namespace Tests
{
    public class CraftingTests
    {
        /// <summary>
        /// Load fills the registries only on its first call, so every test instance shares one set
        /// of recipes and benefits.
        /// </summary>
        private readonly List<Item> items = Server.Load(typeof(CarvingTableLANNEVANObject).Assembly);
        private readonly Server server = new Server();

        private Craft CarvingTable(int woodworking, int efficiency, int speed)
        {
            return this.server.Craft(typeof(CarpentryTableObject), typeof(CarvingTableLANNEVANRecipe), new Dictionary<Type, int>
            {
                [typeof(WoodworkingSkill)] = woodworking,
                [typeof(WoodworkingEfficiencySkill)] = efficiency,
                [typeof(WoodworkingSpeedSkill)] = speed,
            });
        }

        [Fact]
        public void CarvingTableCraftsAtTheCarpentryTableFromWoodworkingOne()
        {
            // With all levels at 0, the refusal names the missing skill by its type name.
            Assert.Contains("WoodworkingSkill level 1", this.CarvingTable(0, 0, 0).Refusal);

            var craft = this.CarvingTable(1, 0, 0);
            Assert.Null(craft.Refusal);
            Assert.Equal((Item.Get<CarvingTableLANNEVANItem>(), 1), Assert.Single(craft.Products));
            // At efficiency 0 the counts are the base values, 20 Logs then 20 Stones, in the
            // recipe's order.
            Assert.Equal(new (Item, int)[] { (Item.Get<LogItem>(), 20), (Item.Get<StoneItem>(), 20) }, craft.Ingredients);
            Assert.Equal(5, craft.Minutes);

            var efficient = this.CarvingTable(1, 2, 0);
            // At efficiency level 2 each count drops below 20 but, rounded up, stays at least 1.
            // The minutes still read the speed level, which is 0.
            Assert.All(efficient.Ingredients, i => Assert.InRange(i.Count, 1, 19));
            Assert.Equal(5, efficient.Minutes);
            var fast = this.CarvingTable(1, 0, 2);
            Assert.Equal(craft.Ingredients, fast.Ingredients);
            Assert.True(fast.Minutes < 5);

            var craftMinutes = Recipe.Get(typeof(CarvingTableLANNEVANRecipe)).CraftMinutes;
            // Assert.Same checks that the very instance crafting reads is the one registered as a
            // benefit.
            Assert.Same(craftMinutes, Assert.Single(SkillModifiedValueManager.ObjectBenefits[typeof(CarvingTableLANNEVANRecipe)]).Value);
            Assert.Same(craftMinutes, Assert.Single(SkillModifiedValueManager.SkillBenefits[typeof(WoodworkingSpeedSkill)]).Value);
        }

        [Fact]
        public void StoneKingCraftsOnlyAtTheCarvingTableFromStoneworkingFour()
        {
            var stoneworking3 = new Dictionary<Type, int> { [typeof(StoneworkingSkill)] = 3 };
            var stoneworking4 = new Dictionary<Type, int> { [typeof(StoneworkingSkill)] = 4 };
            Assert.Contains("StoneworkingSkill level 4", this.server.Craft(typeof(CarvingTableLANNEVANObject), typeof(StoneKingLANNEVANRecipe), stoneworking3).Refusal);
            // The table check comes first, so level 4 is still refused at the Carpentry Table.
            Assert.Contains("not crafted at", this.server.Craft(typeof(CarpentryTableObject), typeof(StoneKingLANNEVANRecipe), stoneworking4).Refusal);

            var craft = this.server.Craft(typeof(CarvingTableLANNEVANObject), typeof(StoneKingLANNEVANRecipe), stoneworking4);
            Assert.Equal((Item.Get<StoneKingLANNEVANItem>(), 1), Assert.Single(craft.Products));
            Assert.Equal((Item.Get<StoneItem>(), 20), Assert.Single(craft.Ingredients));
            // No speed skill is given, so it counts as level 0 and the base 2 minutes stand.
            Assert.Equal(2, craft.Minutes);

            var craftMinutes = Recipe.Get(typeof(StoneKingLANNEVANRecipe)).CraftMinutes;
            Assert.Same(craftMinutes, Assert.Single(SkillModifiedValueManager.ObjectBenefits[typeof(StoneKingLANNEVANRecipe)]).Value);
            Assert.Same(craftMinutes, Assert.Single(SkillModifiedValueManager.SkillBenefits[typeof(StoneworkingSpeedSkill)]).Value);
        }
    }
}
