using vc.cppcli.attributes.j;

[assembly: CppInlineNamespaceAttribute("Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog")]
