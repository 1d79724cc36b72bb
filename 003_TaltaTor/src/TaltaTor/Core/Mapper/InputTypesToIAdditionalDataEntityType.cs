using AutoMapper;
using System;
using ValvaRex.Enums.Model;
using ValvaRex.Enums.Model.ModelVariable;

namespace TaltaTor.Core.Mapper
{
    public class InputTypesToIAdditionalDataEntityType : Profile
    {
        protected override void Configure()
        {
            // Any input type not listed throws, so adding a new InputTypes value needs a case here
            // or mapping it will fail.
            CreateMap<InputTypes, IAdditionalDataEntityType>().ConvertUsing(delegate (InputTypes inputType)
            {
                switch (inputType)
                {
                    case InputTypes.text:
                        return IAdditionalDataEntityType.IATinyText;
                    // Dates map to IAText, which is not the tiny type used for text and email.
                    case InputTypes.date: return IAdditionalDataEntityType.IAText;
                    case InputTypes.email: return IAdditionalDataEntityType.IATinyText;
                    case InputTypes.video_file: return IAdditionalDataEntityType.IAVideo;
                    case InputTypes.select:
                    case InputTypes.multiselect:
                        return IAdditionalDataEntityType.IAVeryTinyText;
                    default:
                        {
                            throw new NotImplementedException();
                        }
                }
            });

        }
    }
}
