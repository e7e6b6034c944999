/*
 * Declares the block scanner, the plain item that its recipe makes at the electronics assembly
 * station.
 */
using Eco.Gameplay.Items;
using Eco.Shared.Serialization;

namespace LANNEVAN
{
    [Serialized]
    public class BlockScannerLANNEVANItem : Item
    {
        public override string FriendlyName { get { return "Block Scanner"; } }
        public override string Description { get { return "Scans the blocks around it."; } }
    }
}
