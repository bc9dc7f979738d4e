/*
 * Flattens a list of recipe blocks into one list of print channels: each enabled channel of each
 * block is mapped through the static AutoMapper, then given its block's access and trigger
 * settings and a one-based block number.
 */
using AutoMapper;
using System;
using System.Collections.Generic;
using WindOINV3.CDC;

namespace WindOINV4.AutoMapperHelp
{
    public class RecipeBlockToPrintRecipeChannel : ITypeConverter<List<RecipeBlockCDC>, List<PrintRecipeChannelCDC>>
    {
        public List<PrintRecipeChannelCDC> Convert(ResolutionContext context)
        {
            List<PrintRecipeChannelCDC> Recipes = new List<PrintRecipeChannelCDC>();
            // A null context or null source yields null rather than an empty list.
            if (context == null || context.IsSourceValueNull)
                Recipes = null;
            else
            {
                List<RecipeBlockCDC> data = (List<RecipeBlockCDC>)context.SourceValue;
                int count = 1;
                foreach (var item in data)
                {
                    foreach (RecipeChannelCDC blockitem in item.RecipeChannelArray)
                    {
                        if (blockitem.EnableStatus == eEnableStatus.E_ENABLE)
                        {
                            PrintRecipeChannelCDC printRecipe= AutoMapper.Mapper.Map<PrintRecipeChannelCDC>(blockitem); 
                            printRecipe.AccessTo = item.AccessTo;
                            printRecipe.ReadTriggerDevice = item.ReadTriggerDevice;
                            printRecipe.WriteTriggerDevice = item.WriteTriggerDevice;
                            printRecipe.TriggerSetting = item.TriggerSetting;
                            printRecipe.BlockIndex = count;
                            Recipes.Add(printRecipe);
                        }
                    }
                    // The block number rises once per block, even when none of its channels is
                    // enabled, so with blocks A, B and C where B has no enabled channel, A's
                    // channels get 1 and C's get 3.
                    count++;
                }
            }
            return Recipes;
        }
     
    }

    
}
