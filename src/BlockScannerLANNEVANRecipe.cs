/*
 * Defines the block scanner recipe, made at the electronics assembly station with electronic
 * engineering level 1.
 */
using Eco.Gameplay.DynamicValues;
using Eco.Gameplay.Items;
using Eco.Gameplay.Skills;
using Eco.Gameplay.Systems.TextLinks;
using Eco.Mods.TechTree;

namespace LANNEVAN
{
    [RequiresSkill(typeof(ElectronicEngineeringSkill), 1)]
    public class BlockScannerLANNEVANRecipe : Recipe
    {
        public BlockScannerLANNEVANRecipe()
        {
            Products = new CraftingElement[]
            {
                new CraftingElement<BlockScannerLANNEVANItem>(1)
            };
            // Needs 12 circuits and 12 fiberglass at base, each scaled by the efficiency skill's
            // multiplicative strategy.
            Ingredients = new CraftingElement[]
            {
                new CraftingElement<CircuitItem>(typeof(ElectronicEngineeringEfficiencySkill),12f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<FiberglassItem>(typeof(ElectronicEngineeringEfficiencySkill),12f, ElectronicEngineeringEfficiencySkill.MultiplicativeStrategy)
            };
            // A constant 15 minutes, so unlike the filter recipes the speed skill does not shorten
            // it.
            CraftMinutes = new ConstantValue(15);
            this.Initialize("Block Scanner", typeof(BlockScannerLANNEVANRecipe));

            CraftingComponent.AddRecipe(typeof(ElectronicsAssemblyObject), this);
        }
    }
}
