/*
 * Models the placed rolling stone door as a world object with one saved flag, Open. OnActRight
 * flips the flag when an interaction carries OpenKey, and Tick copies it into the animation.
 * Because of that split, a toggle becomes visible on the next tick, not at the moment of the
 * click.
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
    using Eco.Gameplay.Interactions;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Property;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Components.Auth;
    using Eco.Gameplay.Housing.PropertyValues;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Items;
    using Eco.Shared.View;
    using Eco.Shared.Serialization;
    using Eco.World.Blocks;

    using Eco.Mods.TechTree;

    [Serialized]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    public class RollingStoneDoorLANNEVANObject : WorldObject
    {
        /// <summary>
        /// The flag is persisted with the object, so a door left open stays open after a reload. It
        /// starts as false, meaning closed.
        /// </summary>
        [Serialized] public bool Open;

        public override string FriendlyName { get { return "Rolling Stone Door"; } }

        static RollingStoneDoorLANNEVANObject()
        {
            var occupancy = new List<BlockOccupancy>();
            // The nested loops cover y 0 to 3 and x -7 to 0, which is 4 rows of 8, or 32 cells.
            // All of them sit at z 0 and are filled with BuildingWorldObjectBlock, forming a flat
            // wall 8 wide and 4 tall.
            for (int y = 0; y <= 3; y++)
            {
                for (int x = -7; x <= 0; x++)
                {
                    occupancy.Add(new BlockOccupancy(new Vector3i(x, y, 0), typeof(BuildingWorldObjectBlock)));
                }
            }
            WorldObject.AddOccupancy<RollingStoneDoorLANNEVANObject>(occupancy);
        }

        protected override void Initialize()
        {
            // Auth is set to Inherited mode, so access follows the property the door stands on
            // rather than rules set on the door itself.
            this.GetComponent<PropertyAuthComponent>().Initialize(AuthModeType.Inherited);
        }

        public override InteractResult OnActRight(InteractionContext context)
        {
            // If Parameters is null, or has no OpenKey entry, the method returns NoOp and leaves
            // Open unchanged.
            if (context.Parameters != null && context.Parameters.ContainsKey("OpenKey"))
            {
                this.Open = !this.Open;
                return InteractResult.Success;
            }
            return InteractResult.NoOp;
        }

        public override void Tick()
        {
            base.Tick();
            // The animated state is pushed on every tick, so the client state keeps matching the
            // saved Open value.
            this.SetAnimatedState("OpenKey", this.Open);
        }
    }
}
