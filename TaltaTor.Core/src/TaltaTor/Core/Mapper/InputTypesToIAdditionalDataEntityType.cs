/*
 * AutoMapper profile that converts each InputTypes value into the IAdditionalDataEntityType used
 * to store its data. It uses a switch delegate instead of member mapping, and fails on input types
 * it does not list.
 */
using AutoMapper;
using System;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.ModelVariable;

namespace TaltaTor.Core.Mapper
{
    public class InputTypesToIAdditionalDataEntityType : Profile
    {
        public InputTypesToIAdditionalDataEntityType()
        {
            CreateMap<InputTypes, IAdditionalDataEntityType>().ConvertUsing(delegate (InputTypes inputType, IAdditionalDataEntityType destination)
            {
                switch (inputType)
                {
                    case InputTypes.Text:
                        return IAdditionalDataEntityType.IATinyText;
                    case InputTypes.DateTime: return IAdditionalDataEntityType.IAText;
                    case InputTypes.Email: return IAdditionalDataEntityType.IATinyText;
                    case InputTypes.VideoFile: return IAdditionalDataEntityType.IAVideo;
                    // DropDownList and MultiSelect fall through to the same storage type.
                    case InputTypes.DropDownList:
                    case InputTypes.MultiSelect:
                        return IAdditionalDataEntityType.IAVeryTinyText;
                    // Any input type not listed above, including defined ones, makes the mapping
                    // throw NotImplementedException.
                    default:
                        {
                            throw new NotImplementedException();
                        }
                }
            });

        }
    }
}
