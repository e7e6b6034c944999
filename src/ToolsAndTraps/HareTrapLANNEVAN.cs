/*
 * Adds a one-block hare trap: a world object that shows on the minimap under Economy, sets its
 * property auth mode to All, and gives its animal trap component the species name Hare. It comes
 * with a placeable item and a workbench recipe that needs predatory instincts level 3.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Eco.Gameplay.Components;
using Eco.Gameplay.Components.Auth;
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Objects;
using Eco.Gameplay.Players;
using Eco.Gameplay.Property;
using Eco.Gameplay.Systems.Tooltip;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Gameplay.Skills;
using Eco.Mods.TechTree;
using Eco.Shared;
using Eco.Shared.Math;
using Eco.Shared.Serialization;
using Eco.Shared.Localization;
using Eco.Shared.View;


namespace LANNEVAN.ToolsAndTraps
{
    [Serialized]
    [RequireComponent(typeof(AttachmentComponent))]
    [RequireComponent(typeof(PropertyAuthComponent))]
    [RequireComponent(typeof(MinimapComponent))]
    [RequireComponent(typeof(LinkComponent))]
    [RequireComponent(typeof(SolidGroundComponent))]
    [RequireComponent(typeof(AnimalTrapComponent))]
    public class HareTrapLANNEVANObject : WorldObject
    {
        public override string FriendlyName { get { return "Hare Trap"; } } //This can be modified for friendly name in the game

        static HareTrapLANNEVANObject()
        {
            // Registers the object's footprint as the single block at its own origin.
            AddOccupancy<HareTrapLANNEVANObject>(new List<BlockOccupancy>()
            {
                new BlockOccupancy(new Vector3i(0, 0, 0)),
            });

        }


        protected override void Initialize()
        {
            this.GetComponent<MinimapComponent>().Initialize("Economy");
            this.GetComponent<PropertyAuthComponent>().Initialize(AuthModeType.All); //Choose the auth mode type

        }

        /// <summary>
        /// Runs the base post-initialization first, then hands the trap component a list that holds
        /// only the species name Hare.
        /// </summary>
        protected override void PostInitialize()
        {
            base.PostInitialize();
            this.GetComponent<AnimalTrapComponent>().Initialize(new List<string>() { "Hare" });
        }

        public override void Destroy()
        {
            base.Destroy();
        }


    }

    [Serialized]
    public class HareTrapLANNEVANItem : WorldObjectItem<HareTrapLANNEVANObject>
    {
        public override string FriendlyName { get { return "Hare Trap"; } }
        public override string Description { get { return "Be very, very quiet..."; } }
    }

    [RequiresSkill(typeof(PredatoryInstinctsSkill), 3)]
    public class HareTrapLANNEVANRecipe : Recipe
    {
        public HareTrapLANNEVANRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<HareTrapLANNEVANItem>(1)
            };

            // Fixed costs of 15 boards and 40 plant fibers; no skill type is given, so no
            // efficiency skill scales these amounts.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<BoardItem>(15),
                new CraftingElement<PlantFibersItem>(40),
            };
            // Craft time is a constant 5 minutes and is not tied to a speed skill.
            this.CraftMinutes = new ConstantValue(5);
            this.Initialize("Hare Trap", typeof(HareTrapLANNEVANRecipe));

            // Registers the recipe on the workbench's crafting list.
            CraftingComponent.AddRecipe(typeof(WorkbenchObject), this);

        }
    }
}
