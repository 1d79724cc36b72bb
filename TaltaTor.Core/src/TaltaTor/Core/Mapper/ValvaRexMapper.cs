/*
 * Wraps an AutoMapper mapper, built once in the constructor from two profiles, behind one generic
 * Map call that rethrows any mapping failure as MapperException.
 */
using System;
using System.Linq;
using AutoMapper;

namespace TaltaTor.Core.Mapper
{
    public class ValvaRexMapper : IMapper
    {
        private readonly AutoMapper.IMapper _Mapper;

        public ValvaRexMapper()
        {
            // The configuration is built once per instance. A type pair that neither registered
            // profile covers fails only when Map is called, and that failure also surfaces as
            // MapperException.
            _Mapper = new MapperConfiguration(cfg =>
            {
                cfg.AddProfile<InputTypesToIAdditionalDataEntityType>();
                cfg.AddProfile<StringDictionaryToEventDeepLink>();
            }).CreateMapper();
        }
        public TDest Map<TSource, TDest>(TSource source)
        {
            try
            {
                return _Mapper.Map<TSource, TDest>(source);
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
