/*
 * Describes the placed large wood gate as a door object that needs property-based access rights
 * and solid ground. Its static constructor registers the block offsets the gate fills relative to
 * its origin. The world uses these offsets to decide which cells the gate takes up. The
 * registration runs once per type, not once per gate.
 */
namespace LANNEVAN.Objects
{
    using System.Collections.Generic;
    using Eco.Core.Items;
    using Eco.Core.Utils;
    using Eco.Shared.Utils;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Components.Auth;
    using Eco.Gameplay.Housing.PropertyValues;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Items;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Serialization;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.World.Blocks;

    using Eco.Mods.TechTree; 

    /// <summary>
    /// Every instance gets both of these components. PropertyAuthComponent governs who may use the
    /// gate under property rules.
    /// </summary>
    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class LargeWoodGateLANNEVANObject : DoorObject
    {
        public override string FriendlyName { get { return "Large Wood Gate"; } }

        /// <summary>
        /// A static constructor runs before the type is first used, so the occupancy is registered
        /// before any gate instance exists.
        /// </summary>
        static LargeWoodGateLANNEVANObject()
        {

            // The 20 offsets form a 2 x 2 x 5 box. x is 0 or -1, y is 0 or 1 (two blocks tall),
            // and z runs from -2 to 2, centred on the origin. For example, (-1, 1, 2) is the far
            // corner. No block type is given, so each cell uses the BlockOccupancy default.
            WorldObject.AddOccupancy<LargeWoodGateLANNEVANObject>(new List<BlockOccupancy>() {
                new BlockOccupancy(new Vector3i(0, 0, 0)),
                new BlockOccupancy(new Vector3i(0, 1, 0)),
                new BlockOccupancy(new Vector3i(-1, 0, 0)),
                new BlockOccupancy(new Vector3i(-1, 1, 0)),
                new BlockOccupancy(new Vector3i(0, 0, 1)),
                new BlockOccupancy(new Vector3i(0, 1, 1)),
                new BlockOccupancy(new Vector3i(-1, 0, 1)),
                new BlockOccupancy(new Vector3i(-1, 1, 1)),
                new BlockOccupancy(new Vector3i(0, 0, 2)),
                new BlockOccupancy(new Vector3i(0, 1, 2)),
                new BlockOccupancy(new Vector3i(-1, 0, 2)),
                new BlockOccupancy(new Vector3i(-1, 1, 2)),
                new BlockOccupancy(new Vector3i(0, 0, -1)),
                new BlockOccupancy(new Vector3i(0, 1, -1)),
                new BlockOccupancy(new Vector3i(-1, 0, -1)),
                new BlockOccupancy(new Vector3i(-1, 1, -1)),
                new BlockOccupancy(new Vector3i(0, 0, -2)),
                new BlockOccupancy(new Vector3i(0, 1, -2)),
                new BlockOccupancy(new Vector3i(-1, 0, -2)),
                new BlockOccupancy(new Vector3i(-1, 1, -2)),
            });
        }
    }
}
