/*
 * Builds the conveyor belt recipe in its constructor and registers it with the machinist table.
 * Products, Ingredients and CraftMinutes are all assigned before Initialize and AddRecipe run, so
 * the recipe is complete when it is handed on. Both the ingredient counts and the craft time scale
 * with mechanics assembly skills rather than staying fixed.
 */
namespace LANNEVAN.Objects // NOTE: If you want to change the namespace, make sure you put it around the entire file, not around each class
{
    using Eco.Core.Items;
    using Eco.Core.Utils;
    using Eco.Shared.Utils;
    using Eco.Gameplay.Blocks;
    using Eco.Gameplay.DynamicValues;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Housing;
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Economy;
    using Eco.Gameplay.Players;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Civics.Objects;
    using Eco.Gameplay.Skills;
    using Eco.Gameplay.Systems.TextLinks;
    using Eco.Gameplay.Components;
    using Eco.Gameplay.Housing.PropertyValues;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Items;
    using Eco.Shared.Utils;
    using Eco.Shared.View;
    using Eco.Shared.Math;
    using Eco.Shared.Localization;
    using Eco.Shared.Serialization;
    using Eco.World.Blocks;

    using Eco.Mods.TechTree;

    /// <summary>
    /// Only players with Mechanical Engineering at level 1 or above can craft this recipe.
    /// </summary>
    [RequiresSkill(typeof(MechanicalEngineeringSkill), 1)]
    public class ConveyorBeltLANNEVANRecipe : Recipe
    {
        public ConveyorBeltLANNEVANRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<ConveyorBeltLANNEVANItem>(),
            };
            // Each count is a base amount that MechanicsAssemblyEfficiencySkill scales through its
            // multiplicative strategy, so 2 pistons, 1 gearbox and 4 bricks are the unreduced
            // cost.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<PistonItem>(typeof(MechanicsAssemblyEfficiencySkill), 2, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<GearboxItem>(typeof(MechanicsAssemblyEfficiencySkill), 1, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<BrickItem>(typeof(MechanicsAssemblyEfficiencySkill), 4, MechanicsAssemblyEfficiencySkill.MultiplicativeStrategy),
            };
            // The craft time starts from a base of 1 minute and is scaled by
            // MechanicsAssemblySpeedSkill. The recipe type and the item's UILink are passed along
            // with it.
            this.CraftMinutes = CreateCraftTimeValue(typeof(ConveyorBeltLANNEVANRecipe), Item.Get<ConveyorBeltLANNEVANItem>().UILink(), 1, typeof(MechanicsAssemblySpeedSkill));
            this.Initialize("Conveyor Belt", typeof(ConveyorBeltLANNEVANRecipe));

            // The recipe is attached only to MachinistTableObject, which makes it the station that
            // offers it.
            CraftingComponent.AddRecipe(typeof(MachinistTableObject), this);
        }
    }
}
