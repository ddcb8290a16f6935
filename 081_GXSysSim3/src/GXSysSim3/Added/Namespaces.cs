// Namespaces that the first commit's files name in using directives only: the classes of this
// program that lived in them did not come with it, and nothing in the files uses one.
namespace Common { }
namespace GXSysSim3.Panels { }
namespace GXSysSim3.Systems { }
namespace GXSysSim3.Resources { }
namespace GXSysSim3.Activities.Schedules { }
namespace GXSysSim3.Activities.StandardActivities { }
namespace GXSysSim3.Activities.Pooling { }
namespace C1.Win.C1FlexGrid { }
