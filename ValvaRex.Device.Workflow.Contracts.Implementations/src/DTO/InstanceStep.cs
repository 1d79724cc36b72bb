/*
 * Records one step entry of an instance: which step of which model revision, the user and time, an
 * order number, an action code and a status, mapped to WFL12_INSTANCES_STEPS through the
 * attributes on the class and its properties.
 */
using System;
using ValvaRex.Device.Workflow.Contracts.Implementations.Attributes;
using ValvaRex.Workflow.Contracts.DTO;
using ValvaRex.Workflow.Contracts.Interfaces;

namespace ValvaRex.Device.Workflow.Contracts.Implementations.DTO
{
    [TableMapping("WFL12_INSTANCES_STEPS")]
    public class InstanceStep : IInstanceStep, ISaveableDTO
    {
        /// <summary>
        /// PrOrder is taken as given; nothing here makes it unique or sequential among steps with
        /// the same UiInstance, so ordering depends on the values callers supply.
        /// </summary>
        public InstanceStep(Guid uiInstance, long idModelRev, long idStep, long idUsStep, DateTime dtStep,
            int prOrder, string cdAction, string cdStatus)
        {
            UiInstance = uiInstance;
            IdModelRev = idModelRev;
            IdStep = idStep;
            IdUsStep = idUsStep;
            DtStep = dtStep;
            PrOrder = prOrder;
            CdAction = cdAction;
            CdStatus = cdStatus;
        }

        [FieldMapping("UI_INSTANCE")]
        public Guid UiInstance { get;  }

        [FieldMapping("ID_MODEL_REV")]
        public long IdModelRev { get;  }

        [FieldMapping("ID_STEP")]
        public long IdStep { get;  }

        [FieldMapping("ID_US_STEP")]
        public long IdUsStep { get;  }

        [FieldMapping("DT_STEP")]
        public DateTime DtStep { get; }

        [FieldMapping("PR_ORDER")]
        public int PrOrder { get;  }

        [FieldMapping("CD_ACTION")]
        public string CdAction { get;  }

        [FieldMapping("CD_STATUS")]
        public string CdStatus { get;  }
    }
}
