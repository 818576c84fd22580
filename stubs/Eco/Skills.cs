// A plain stand-in for the game server's API: skills and the values that they modify.
using System;
using System.Collections.Generic;
using Eco.Gameplay.Skills;
using Eco.Shared.Localization;

namespace Eco.Gameplay.Skills
{
    /// <summary>Crafting the marked recipe needs the skill at this level or above.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequiresSkillAttribute : Attribute
    {
        public RequiresSkillAttribute(Type skill, int level)
        {
            this.Skill = skill;
            this.Level = level;
        }

        public Type Skill { get; }
        public int Level { get; }
    }

    /// <summary>Turns a base value and a skill level into the value at that level: each level multiplies it by a factor.</summary>
    public class ModificationStrategy
    {
        private readonly float factorPerLevel;

        public ModificationStrategy(float factorPerLevel)
        {
            this.factorPerLevel = factorPerLevel;
        }

        public float ValueAt(float baseValue, int level)
        {
            return baseValue * MathF.Pow(this.factorPerLevel, level);
        }
    }
}

namespace Eco.Gameplay.DynamicValues
{
    /// <summary>A value that a skill's level changes through a strategy.</summary>
    public class SkillModifiedValue
    {
        private readonly float baseValue;
        private readonly ModificationStrategy strategy;

        public SkillModifiedValue(float baseValue, ModificationStrategy strategy, Type skill, LocString name)
        {
            this.baseValue = baseValue;
            this.strategy = strategy;
            this.Skill = skill;
            this.Name = name;
        }

        public Type Skill { get; }
        public LocString Name { get; }

        public float GetValue(int level)
        {
            return this.strategy.ValueAt(this.baseValue, level);
        }
    }

    /// <summary>Keeps the values that are shown as benefits, by the object type and by the skill.</summary>
    public static class SkillModifiedValueManager
    {
        public static readonly Dictionary<Type, List<(LocString Link, SkillModifiedValue Value)>> ObjectBenefits = new Dictionary<Type, List<(LocString, SkillModifiedValue)>>();
        public static readonly Dictionary<Type, List<(LocString Link, SkillModifiedValue Value)>> SkillBenefits = new Dictionary<Type, List<(LocString, SkillModifiedValue)>>();

        public static void AddBenefitForObject(Type objectType, LocString link, SkillModifiedValue value)
        {
            Add(ObjectBenefits, objectType, link, value);
        }

        public static void AddSkillBenefit(LocString link, SkillModifiedValue value)
        {
            Add(SkillBenefits, value.Skill, link, value);
        }

        private static void Add(Dictionary<Type, List<(LocString, SkillModifiedValue)>> benefits, Type key, LocString link, SkillModifiedValue value)
        {
            if (!benefits.TryGetValue(key, out var list))
            {
                benefits[key] = list = new List<(LocString, SkillModifiedValue)>();
            }
            list.Add((link, value));
        }
    }
}
