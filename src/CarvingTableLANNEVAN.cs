/*
 * Defines a placeable carving table through three cooperating types: a world object with its
 * components and block footprint, the inventory item that places it, and a recipe that crafts that
 * item at the carpentry table. The object's static constructor registers the footprint once per
 * type. Initialize then sets up the minimap entry using a component that the attributes attach.
 * The recipe constructor builds its ingredients and a skill-scaled craft time, and registers that
 * time for UI display before attaching itself to the carpentry table.
 */
using System.Collections.Generic;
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
    /// <summary>
    /// Placement needs the object to be contained in a room of at least 25 volume. Each
    /// RequireComponent attribute attaches a component that Initialize and crafting depend on.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(LinkComponent))]
    [RequireComponent(typeof(CraftingComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    [RequireComponent(typeof(RoomRequirementsComponent))]
    [RequireRoomContainment]
    [RequireRoomVolume(25)]
    public class CarvingTableLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Carving Table"); } }

        static CarvingTableLANNEVANObject()
        {
            // Offsets are relative to the placement origin. Placed at (10,5,3), the table fills
            // (10,5,3), (10,6,3), (9,5,3) and (9,6,3), a block two wide and two high.
            WorldObject.AddOccupancy<CarvingTableLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
                new BlockOccupancy(new Vector3i(-1, 0, 0)),
                new BlockOccupancy(new Vector3i(-1, 1, 0))
            });
        }

        protected override void Initialize()
        {
            // GetComponent finds a minimap component here only because RequireComponent attaches
            // one, so dropping that attribute would break this call.
            this.GetComponent<MinimapComponent>().Initialize("Crafting");
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    [Serialized]
    public class CarvingTableLANNEVANItem : WorldObjectItem<CarvingTableLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Carving Table"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("A table for carving both stone and wood."); } }
    }

    [RequiresSkill(typeof(WoodworkingSkill), 1)]
    public class CarvingTableLANNEVANRecipe : Recipe
    {
        public CarvingTableLANNEVANRecipe()
        {
            // One carving table item is produced per craft.
            this.Products = new CraftingElement[] { new CraftingElement<CarvingTableLANNEVANItem>(1) };
            // Twenty logs and twenty stone at base, each scaled multiplicatively by the
            // woodworking efficiency skill.
            this.Ingredients = new CraftingElement[] {
                new CraftingElement<LogItem>(typeof(WoodworkingEfficiencySkill), 20, WoodworkingEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<StoneItem>(typeof(WoodworkingEfficiencySkill), 20, WoodworkingEfficiencySkill.MultiplicativeStrategy),
            };
            // Base time of 5 minutes, scaled by the woodworking speed skill. The same value object
            // is registered twice for display and then assigned, so all three uses share one
            // instance.
            var craftTime = new SkillModifiedValue(5, WoodworkingSpeedSkill.MultiplicativeStrategy, typeof(WoodworkingSpeedSkill), Localizer.DoStr("craft time"));
            // Item.Get needs the carving table item type to be known already, since its UI link is
            // fetched here.
            SkillModifiedValueManager.AddBenefitForObject(typeof(CarvingTableLANNEVANRecipe), Item.Get<CarvingTableLANNEVANItem>().UILink(), craftTime);
            SkillModifiedValueManager.AddSkillBenefit(Item.Get<CarvingTableLANNEVANItem>().UILink(), craftTime);
            this.CraftMinutes = craftTime;
            this.Initialize(Localizer.DoStr("Carving Table"), typeof(CarvingTableLANNEVANRecipe));

            // Adds this recipe to the carpentry table's crafting list, which is where the carving
            // table is made.
            CraftingComponent.AddRecipe(typeof(CarpentryTableObject), this);
        }
    }
}
