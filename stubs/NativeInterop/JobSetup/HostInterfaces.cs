// Stand-in for the CAD host: the job setup interfaces, used only as pointers.
namespace Cnc.JobSetup.MachineGroupSetup.Observable
{
    public struct IEngineeringInformation
    {
    }

    public struct IFixturePreviewSettings
    {
    }

    public struct IFixtureReference
    {
    }

    public struct IFixtureReferenceCollection
    {
    }

    public struct IMachine
    {
    }

    public struct IMachineReference
    {
    }

    public struct IMachineReferenceCollection
    {
    }

    public struct IManager
    {
    }

    public struct IMasterModel
    {
    }

    public struct IMasterModelReference
    {
    }

    public struct IMasterModelReferenceCollection
    {
    }

    public struct IMaterialListModal
    {
        public struct IEditableListSources
        {
        }
    }

    public struct IMaterialModal
    {
        public struct IEditableHardnessUnit
        {
        }

        public struct IEditableISOGroupValue
        {
        }
    }

    public struct IMaterialReference
    {
    }

    public struct IMaterialReferenceCollection
    {
    }

    public struct IPreviewSettings
    {
    }

    public struct ISafetyZone
    {
        public struct IEditableRotationAxis
        {
        }

        public struct IEditableShapeType
        {
        }
    }

    public struct ISimulation
    {
        public struct IEditablePosition
        {
        }
    }

    public struct IStockModelListModal
    {
    }

    public struct IStockModelReference
    {
    }

    public struct IStockModelReferenceCollection
    {
    }

    public struct IStockReference
    {
    }

    public struct IStockReferenceCollection
    {
    }

    public struct IStockSetup
    {
        public struct IEditableArrowValueType
        {
        }

        public struct IEditableCylinderAxis
        {
        }

        public struct IEditableCylindricalStockAnchorType
        {
        }

        public struct IEditableRectangularStockAnchorType
        {
        }
    }

    public struct IToolReference
    {
    }

    public struct IWorkholding
    {
    }
}
