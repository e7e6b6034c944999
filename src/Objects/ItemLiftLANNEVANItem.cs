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
using LANNEVAN.Objects;

namespace LANNEVAN.Objects
{
    //Your item classes are what display on screen, with the values you specify. The item class also serves as a way to spawn the placeable for your item.
    //We use it's MaxStackSize for the stack size of the final product, as well as the Weight for display to the player.
    //The name here does not matter, though by convention we use the name itself and ObjectItem, IE <ObjectName>Item.
    [Serialized]
    [MaxStackSize(10)]
    [Weight(2000)]
    public class ItemLiftLANNEVANItem : WorldObjectItem<ItemLiftLANNEVANObject>
    {
        //The display name of the item. This will be on the 'label' when crafting.
        public override string FriendlyName => "Item Lift Conveyor";
        //The description on the item.
        public override string Description => "Items are lifted to new heights, if no up available items will try to push forward. Forward direction is indicated.";
    }
}
