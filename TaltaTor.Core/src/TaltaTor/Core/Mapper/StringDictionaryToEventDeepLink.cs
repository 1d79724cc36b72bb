/*
 * AutoMapper profile that builds an EventDeepLink from a string dictionary of deep-link
 * parameters. It accepts only a dictionary that holds exactly the two keys it reads.
 */
using System;
using System.Collections.Generic;
using AutoMapper;
using ValvaRex.Enums.Services.DeepLink;

namespace TaltaTor.Core.Mapper
{
    public class StringDictionaryToEventDeepLink : Profile
    {
        public StringDictionaryToEventDeepLink()
        {
            CreateMap<Dictionary<String,String>, EventDeepLink>().ConvertUsing(delegate (Dictionary<String, String> dict, EventDeepLink destination) {

                // Extra or missing entries are rejected, so a dictionary with a third key fails
                // even when both required keys are present.
                if(dict.Count != 2)
                {
                    throw new NotImplementedException();
                }
                if(!dict.ContainsKey("idCenter") || ! dict.ContainsKey("idfks"))
                {
                    throw new NotImplementedException();

                }
                // Convert.ToInt32 throws FormatException if idCenter is not an integer string.
                return new EventDeepLink { IdFks = dict["idfks"], IdCenter = Convert.ToInt32(dict["idCenter"]) };
            });
        }
    }
}
