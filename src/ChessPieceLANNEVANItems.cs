/*
 * Declares twelve inventory items, six stone and six wood chess pieces. Each is bound through
 * WorldObjectItem's type argument to the world object it places. Every item carries only a display
 * name and a description. Within one material every piece has the same description, so only the
 * name tells the pieces apart. The Serialized attribute marks each item for Eco's save
 * serialization. Changing a generic argument changes which object gets placed when the item is
 * used.
 */
using Eco.Gameplay.Items;
using Eco.Shared.Serialization;
using Eco.Shared.Localization;

namespace LANNEVAN.Objects
{
    /// <summary>
    /// The type argument links this item to StoneKingLANNEVANObject, whose DisplayName is also
    /// "Stone King", so the item and the placed piece show the same name.
    /// </summary>
    [Serialized]
    public class StoneKingLANNEVANItem : WorldObjectItem<StoneKingLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone King"); } }
        /// <summary>
        /// All six stone pieces have this same description.
        /// </summary>
        public override LocString DisplayDescription { get { return Localizer.DoStr("Stone Chess Piece"); } }
    }

    /// <summary>
    /// Follows the king's pattern exactly; only the bound object type and the name differ.
    /// </summary>
    [Serialized]
    public class StoneQueenLANNEVANItem : WorldObjectItem<StoneQueenLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Queen"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Stone Chess Piece"); } }
    }

    [Serialized]
    public class StoneBishopLANNEVANItem : WorldObjectItem<StoneBishopLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Bishop"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Stone Chess Piece"); } }
    }

    /// <summary>
    /// The knight item places the knight object. Its footprint is set on that object type, not
    /// here.
    /// </summary>
    [Serialized]
    public class StoneKnightLANNEVANItem : WorldObjectItem<StoneKnightLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Knight"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Stone Chess Piece"); } }
    }

    [Serialized]
    public class StoneRookLANNEVANItem : WorldObjectItem<StoneRookLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Rook"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Stone Chess Piece"); } }
    }

    /// <summary>
    /// The pawn closes the stone set; it adds no behaviour beyond naming.
    /// </summary>
    [Serialized]
    public class StonePawnLANNEVANItem : WorldObjectItem<StonePawnLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Pawn"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Stone Chess Piece"); } }
    }

    /// <summary>
    /// The first wood piece. It mirrors the stone king, with the material word changed in both
    /// strings.
    /// </summary>
    [Serialized]
    public class WoodKingLANNEVANItem : WorldObjectItem<WoodKingLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood King"); } }
        /// <summary>
        /// All six wood pieces have this same description. Nothing links the strings between
        /// classes, so a wording change has to be made in each class.
        /// </summary>
        public override LocString DisplayDescription { get { return Localizer.DoStr("Wood Chess Piece"); } }
    }

    [Serialized]
    public class WoodQueenLANNEVANItem : WorldObjectItem<WoodQueenLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Queen"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Wood Chess Piece"); } }
    }

    [Serialized]
    public class WoodBishopLANNEVANItem : WorldObjectItem<WoodBishopLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Bishop"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Wood Chess Piece"); } }
    }

    /// <summary>
    /// Bound to the wood knight object, in the same way as every other item here.
    /// </summary>
    [Serialized]
    public class WoodKnightLANNEVANItem : WorldObjectItem<WoodKnightLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Knight"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Wood Chess Piece"); } }
    }

    [Serialized]
    public class WoodRookLANNEVANItem : WorldObjectItem<WoodRookLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Rook"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Wood Chess Piece"); } }
    }

    /// <summary>
    /// The last wood piece; like the others, it only names and binds its object.
    /// </summary>
    [Serialized]
    public class WoodPawnLANNEVANItem : WorldObjectItem<WoodPawnLANNEVANObject>
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Pawn"); } }
        public override LocString DisplayDescription { get { return Localizer.DoStr("Wood Chess Piece"); } }
    }
}
