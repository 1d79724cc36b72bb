using System;
using System.Linq;
using AutoMapper;
using ValvaRex.Product.Logging.Tpl;

namespace TaltaTor.Core.Mapper
{
    public class ValvaRexMapper : IMapper
    {
        public ValvaRexMapper()
        {
            // Initialize sets static global configuration; creating another instance replaces it
            // for every user.
            AutoMapper.Mapper.Initialize(cfg =>
            {
                cfg.AddProfile<InputTypesToIAdditionalDataEntityType>();
                cfg.AddProfile<StringDictionaryToEventDeepLink>();
            });
        }
        public TDest Map<TSource, TDest>(TSource source)
        {
            try
            {
                var destination = AutoMapper.Mapper.Map<TSource, TDest>(source);
                return destination;
            }
            catch (Exception e)
            {
                // Every mapping failure is wrapped with both type names, so callers need to catch
                // only MapperException.
                throw new MapperException("Cannot map from "+typeof(TSource).Name + " to "+typeof(TDest).Name, e);
            }
        }
    }
}
