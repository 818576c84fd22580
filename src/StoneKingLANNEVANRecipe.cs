/*
 * Defines the recipe that turns stone into one stone king. It is gated behind Stoneworking level 4
 * and registered at the carving table.
 */
using Eco.Gameplay.Blocks;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Items;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.Chat;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Localization;
using Eco.Shared.Serialization;
using Eco.Shared.Utils;

namespace LANNEVAN.Objects
{
    [RequiresSkill(typeof(StoneworkingSkill), 4)]
    public class StoneKingLANNEVANRecipe : Recipe
    {
        public StoneKingLANNEVANRecipe()
        {
            // Twenty stone at base, scaled multiplicatively by the stoneworking efficiency skill.
            this.Ingredients = new CraftingElement[] {
                new CraftingElement<StoneItem>(typeof(StoneworkingEfficiencySkill), 20, StoneworkingEfficiencySkill.MultiplicativeStrategy),
            };
            this.Products = new CraftingElement[] { new CraftingElement<StoneKingLANNEVANItem>(1) };
            // Base time of 2 minutes, scaled by the stoneworking speed skill. CreateCraftTimeValue
            // receives the recipe type and the item's UI link, the same pair that the carving
            // table recipe registers by hand.
            this.CraftMinutes = CreateCraftTimeValue(typeof(StoneKingLANNEVANRecipe), Item.Get<StoneKingLANNEVANItem>().UILink(), 2, typeof(StoneworkingSpeedSkill));
            this.Initialize(Localizer.DoStr("Stone King"), typeof(StoneKingLANNEVANRecipe));

            // Registering with CarvingTableLANNEVANObject makes the king craftable only at the
            // carving table.
            CraftingComponent.AddRecipe(typeof(CarvingTableLANNEVANObject), this);
        }
    }
}
