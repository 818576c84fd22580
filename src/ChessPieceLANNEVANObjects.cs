/*
 * Declares the twelve placeable chess-piece world objects, six stone and six wood, that the
 * matching items place. Every class follows one pattern. Its attributes attach
 * property-authorization and solid-ground components. A static constructor registers a two-block
 * vertical footprint once, before the type is first used. DisplayName gives the name shown in the
 * world, and Destroy defers to the base class. Unlike the carving table, none carries room
 * requirement attributes or a minimap, link or crafting component.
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
    /// Only two components are attached. Adding a RequireComponent here makes that component
    /// available to GetComponent on every king instance.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class StoneKingLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone King"); } }

        /// <summary>
        /// C# runs a static constructor once, before the type's first instance or static member
        /// use, so the footprint is registered once for this class.
        /// </summary>
        static StoneKingLANNEVANObject()
        {
            // The origin block plus the block above it. Placed at (4,2,7), the king occupies
            // (4,2,7) and (4,3,7).
            WorldObject.AddOccupancy<StoneKingLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        /// <summary>
        /// Only calls the base implementation, so removal behaves as for any WorldObject.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Has the same attributes as the king; the queen differs only in type and name.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class StoneQueenLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Queen"); } }

        static StoneQueenLANNEVANObject()
        {
            // This is the same two-block column as the king. A queen beside a king takes two
            // stacked blocks of its own.
            WorldObject.AddOccupancy<StoneQueenLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// Has the same components as the other pieces.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class StoneBishopLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Bishop"); } }

        static StoneBishopLANNEVANObject()
        {
            // The generic argument must be this class. Naming another type would register this
            // footprint for that other object instead.
            WorldObject.AddOccupancy<StoneBishopLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// The knight gets the same one-by-two footprint as every other piece.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class StoneKnightLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Knight"); } }

        static StoneKnightLANNEVANObject()
        {
            WorldObject.AddOccupancy<StoneKnightLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        /// <summary>
        /// This override also does nothing beyond base.Destroy.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }
    }

    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class StoneRookLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Rook"); } }

        static StoneRookLANNEVANObject()
        {
            // The trailing comma in the initializer is allowed by C# and adds no entry. The list
            // holds two offsets.
            WorldObject.AddOccupancy<StoneRookLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// The stone set ends with the pawn, which has the same two components as the other pieces.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class StonePawnLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Stone Pawn"); } }

        static StonePawnLANNEVANObject()
        {
            // Pawns take the same two-block height. A one-block piece would keep only the (0,0,0)
            // entry.
            WorldObject.AddOccupancy<StonePawnLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// The wood set starts here and repeats the stone classes with the names changed. A footprint
    /// change therefore has to be made in all twelve static constructors.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class WoodKingLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood King"); } }

        static WoodKingLANNEVANObject()
        {
            // Occupies the origin block and the one above, like the stone king.
            WorldObject.AddOccupancy<WoodKingLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// The wood queen has the same attributes as its stone counterpart.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class WoodQueenLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Queen"); } }

        static WoodQueenLANNEVANObject()
        {
            // Placed at (0,0,0), the wood queen fills (0,0,0) and (0,1,0).
            WorldObject.AddOccupancy<WoodQueenLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// The wood bishop follows the same shape as every piece above.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class WoodBishopLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Bishop"); } }

        static WoodBishopLANNEVANObject()
        {
            WorldObject.AddOccupancy<WoodBishopLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// The wood knight has the same components and footprint as the stone knight.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class WoodKnightLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Knight"); } }

        static WoodKnightLANNEVANObject()
        {
            WorldObject.AddOccupancy<WoodKnightLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// The wood rook is identical in structure to the stone rook apart from its names.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class WoodRookLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Rook"); } }

        static WoodRookLANNEVANObject()
        {
            WorldObject.AddOccupancy<WoodRookLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        public override void Destroy()
        {
            base.Destroy();
        }
    }

    /// <summary>
    /// The wood pawn is the last of the twelve piece objects.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class WoodPawnLANNEVANObject : WorldObject
    {
        public override LocString DisplayName { get { return Localizer.DoStr("Wood Pawn"); } }

        static WoodPawnLANNEVANObject()
        {
            // Registers the same two-block column as every other piece.
            WorldObject.AddOccupancy<WoodPawnLANNEVANObject>(new List<BlockOccupancy>(){
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
            });
        }

        /// <summary>
        /// Leaves removal entirely to the base WorldObject.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
        }
    }
}
