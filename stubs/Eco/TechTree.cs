// A plain stand-in for the base game's content that the mod uses: its skills, items and the
// Carpentry Table. The factors are the stand-in's own.
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Skills;
using Eco.Shared.Localization;

namespace Eco.Mods.TechTree
{
    /// <summary>
    /// The game's skills derive from Skill; this class derives from nothing.
    /// </summary>
    public class WoodworkingSkill
    {
    }

    public class StoneworkingSkill
    {
    }

    public class WoodworkingEfficiencySkill
    {
        public static readonly ModificationStrategy MultiplicativeStrategy = new ModificationStrategy(0.75f);
    }

    public class WoodworkingSpeedSkill
    {
        public static readonly ModificationStrategy MultiplicativeStrategy = new ModificationStrategy(0.75f);
    }

    public class StoneworkingEfficiencySkill
    {
        public static readonly ModificationStrategy MultiplicativeStrategy = new ModificationStrategy(0.75f);
    }

    public class StoneworkingSpeedSkill
    {
        public static readonly ModificationStrategy MultiplicativeStrategy = new ModificationStrategy(0.75f);
    }

    public class LogItem : Item
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Log"); } }
    }

    public class StoneItem : Item
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone"); } }
    }

    public class CarpentryTableObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Carpentry Table"); } }
    }
}
