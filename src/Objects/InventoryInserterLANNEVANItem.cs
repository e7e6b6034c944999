using Eco.Gameplay.Components;
using Eco.Gameplay.Housing;
using Eco.Gameplay.Interactions;
using Eco.Gameplay.Items;
using Eco.Gameplay.Minimap;
using Eco.Gameplay.Modules;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.PropertyHandling;
using Eco.Gameplay.Rendering;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.GUI;
using Eco.Gameplay.Systems.NewTooltip;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;
using Eco.Shared;
using Eco.Shared.Localization;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.Shared.Services;
using Eco.Shared.Utils;
using Eco.Shared.View;
using Eco.World.Blocks;

namespace LANNEVAN.Objects
{
    //Your item classes are what display on screen, with the values you specify. The item class also serves as a way to spawn the placeable for your item.
    [Serialized]
    public class InventoryInserterLANNEVANItem : WorldObjectItem<InventoryInserterLANNEVANObject>
    {
        //The display name of the item. This will be on the 'label' when crafting.
        public override string FriendlyName => "Inventory Inserter";
        //The description on the item.
        public override string Description => "One way movement of items between inventories. Face the inserter towards the invenotry you are taking from.";
    }
}
