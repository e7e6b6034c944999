/*
 * Runs a conveyor belt: the item lift with no upward step. It keeps the lift's conveyor storage,
 * power, auth and tracker timing, so items put into it move forward into the conveyor storage in
 * front of it once they have waited, and never up.
 */
using System.Collections.Generic;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Shared.Math;
using Eco.Shared.Serialization;

namespace LANNEVAN.Objects
{
    [Serialized]
    public class ConveyorBeltLANNEVANObject : ItemLiftLANNEVANObject
    {
        public override string FriendlyName => "Conveyor Belt";

        static ConveyorBeltLANNEVANObject()
        {
            var occupancyList = new List<BlockOccupancy>();
            occupancyList.Add(new BlockOccupancy(new Vector3i(0, 0, 0), typeof(BuildingWorldObjectBlock))); //Block size is 1,1,1
            WorldObject.AddOccupancy<ConveyorBeltLANNEVANObject>(occupancyList);
        }

        /// <summary>
        /// A belt answers no upward inventory, so PassInventory always pushes forward.
        /// </summary>
        public override Inventory GetUpwardInventory() => null;
    }
}
