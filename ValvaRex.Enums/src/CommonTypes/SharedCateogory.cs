/*
 * Category record holding code, description and classification text, keyed by a Guid Id.
 */
using System;

namespace ValvaRex.Enums.CommonTypes
{
    public class SharedCateogory
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public string Classification { get; set; }
        public Guid Id { get; set; }
    }
}
