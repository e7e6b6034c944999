/*
 * Builds the rolling stone door recipe and registers it at the masonry table. Unlike the other
 * recipes, it builds its skill-scaled craft time by hand. A SkillModifiedValue is created,
 * registered with SkillModifiedValueManager for this recipe type and as a skill benefit of the
 * item, and then assigned to CraftMinutes. All of this happens before Initialize runs.
 */
namespace LANNEVAN.Objects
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

    [RequiresSkill(typeof(StoneworkingSkill), 1)]
    public class RollingStoneDoorLANNEVANRecipe : Recipe
    {
        public RollingStoneDoorLANNEVANRecipe()
        {
            this.Products = new CraftingElement[]
            {
                new CraftingElement<RollingStoneDoorLANNEVANItem>(),
            };
            // The 100 stone and 100 pitch are base amounts that StoneworkingEfficiencySkill
            // reduces multiplicatively.
            this.Ingredients = new CraftingElement[]
            {
                new CraftingElement<StoneItem>(typeof(StoneworkingEfficiencySkill),100,StoneworkingEfficiencySkill.MultiplicativeStrategy),
                new CraftingElement<PitchItem>(typeof(StoneworkingEfficiencySkill),100,StoneworkingEfficiencySkill.MultiplicativeStrategy),
            };

        // The craft time has a base of 30 minutes and is scaled by the multiplicative strategy of
        // StoneworkingSpeedSkill. The localized label names the value as craft time.
        var craftTime = new SkillModifiedValue(30f, StoneworkingSpeedSkill.MultiplicativeStrategy, typeof(StoneworkingSpeedSkill), Localizer.DoStr("craft time"));
        // The same value object is registered twice, once against the recipe type and once as a
        // skill benefit of the item. Both registrations therefore refer to the instance that
        // CraftMinutes uses.
        SkillModifiedValueManager.AddBenefitForObject(typeof(RollingStoneDoorLANNEVANRecipe), Item.Get<RollingStoneDoorLANNEVANItem>().UILink(), craftTime);
        SkillModifiedValueManager.AddSkillBenefit(Item.Get<RollingStoneDoorLANNEVANItem>().UILink(), craftTime); 
        this.CraftMinutes = craftTime;

            this.Initialize("Rolling stone door", typeof(RollingStoneDoorLANNEVANRecipe));
            // The recipe is offered only at MasonryTableObject.
            CraftingComponent.AddRecipe(typeof(MasonryTableObject), this);
        }
    }
}
