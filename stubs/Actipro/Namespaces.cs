// Stands in for Actipro SyntaxEditor: two namespaces the ST parser imports without using any of their
// types (ActiproSoftware.ComponentModel, ActiproSoftware.Properties.Shared) are declared here so that
// its using directives resolve.
namespace ActiproSoftware.ComponentModel { internal static class NamespaceMarker { } }
namespace ActiproSoftware.Properties.Shared { internal static class NamespaceMarker { } }
