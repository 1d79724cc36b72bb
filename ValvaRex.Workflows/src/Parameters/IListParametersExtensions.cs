/*
 * Wraps the FREE_LIST and InfoVisibilitySettings options in a ParamList parsed from KEY=VALUE;
 * text. A missing key yields an empty list, because ParamList ignores null or empty input.
 */
using ValvaRex.Workflows.Parameters.ParamList;

namespace ValvaRex.Workflows.Parameters
{
    public static class IListParametersExtensions
    {
        public static ParamList.ParamList GetFreeList(this IListParameters iListParameter)
        {
            return new ParamList.ParamList(iListParameter.Parameters.GetParameter("FREE_LIST"));
        }

        public static ParamList.ParamList GetInfoVisibilitySettings(this IListParameters iListParameter)
        {
            return new ParamList.ParamList(iListParameter.Parameters.GetParameter("InfoVisibilitySettings"));
        }
    }
}
