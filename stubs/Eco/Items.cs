// A plain stand-in for the game server's API: items, crafting elements and recipes.
using System;
using System.Collections.Generic;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Skills;
using Eco.Shared.Localization;

namespace Eco.Gameplay.Items
{
    public class Item
    {
        private static readonly Dictionary<Type, Item> items = new Dictionary<Type, Item>();

        public virtual LocString DisplayName { get { return Localizer.DoStr(this.GetType().Name); } }
        public virtual LocString DisplayDescription { get { return Localizer.DoStr(""); } }

        /// <summary>The one instance of an item type, made the first time it is asked for.</summary>
        public static Item Get(Type itemType)
        {
            if (!items.TryGetValue(itemType, out var item))
            {
                items[itemType] = item = (Item)Activator.CreateInstance(itemType);
            }
            return item;
        }

        public static T Get<T>() where T : Item
        {
            return (T)Get(typeof(T));
        }
    }

    /// <summary>An item that places an object of type T in the world.</summary>
    public class WorldObjectItem<T> : Item where T : WorldObject
    {
    }

    /// <summary>An item and its count in a recipe; the count may depend on a skill.</summary>
    public class CraftingElement
    {
        private static readonly ModificationStrategy fixedCount = new ModificationStrategy(1);

        protected CraftingElement(Item item, Type skill, float quantity, ModificationStrategy strategy)
        {
            this.Item = item;
            this.Skill = skill;
            this.Quantity = new SkillModifiedValue(quantity, strategy ?? fixedCount, skill, item.DisplayName);
        }

        public Item Item { get; }

        /// <summary>The skill whose level scales the count, or null for a fixed count.</summary>
        public Type Skill { get; }

        public SkillModifiedValue Quantity { get; }
    }

    public class CraftingElement<T> : CraftingElement where T : Item
    {
        public CraftingElement(int count) : base(Item.Get<T>(), null, count, null)
        {
        }

        public CraftingElement(Type skill, float quantity, ModificationStrategy strategy) : base(Item.Get<T>(), skill, quantity, strategy)
        {
        }
    }

    public class Recipe
    {
        private static readonly Dictionary<Type, Recipe> recipes = new Dictionary<Type, Recipe>();

        public LocString DisplayName { get; private set; }
        public CraftingElement[] Products { get; set; }
        public CraftingElement[] Ingredients { get; set; }
        public SkillModifiedValue CraftMinutes { get; set; }

        /// <summary>The recipe that Initialize registered under a recipe type.</summary>
        public static Recipe Get(Type recipeType)
        {
            return recipes[recipeType];
        }

        /// <summary>Makes the craft time from the speed skill's MultiplicativeStrategy and shows it as a benefit of the recipe and of the skill.</summary>
        public static SkillModifiedValue CreateCraftTimeValue(Type recipeType, LocString link, float minutes, Type speedSkill)
        {
            var strategy = (ModificationStrategy)speedSkill.GetField("MultiplicativeStrategy").GetValue(null);
            var craftTime = new SkillModifiedValue(minutes, strategy, speedSkill, Localizer.DoStr("craft time"));
            SkillModifiedValueManager.AddBenefitForObject(recipeType, link, craftTime);
            SkillModifiedValueManager.AddSkillBenefit(link, craftTime);
            return craftTime;
        }

        /// <summary>Names the recipe and registers it, with its products, ingredients and craft time as set.</summary>
        public void Initialize(LocString displayName, Type recipeType)
        {
            this.DisplayName = displayName;
            recipes[recipeType] = this;
        }
    }
}

namespace Eco.Gameplay.Systems.TextLinks
{
    using Eco.Gameplay.Items;

    public static class TextLinkExtensions
    {
        /// <summary>A link that names the item.</summary>
        public static LocString UILink(this Item item)
        {
            return Localizer.DoStr("[" + item.DisplayName + "]");
        }
    }
}
