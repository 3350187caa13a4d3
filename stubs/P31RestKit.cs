// Stand-in for the billing plug-in's namespace, which the shop imports and uses nothing from.
namespace P31RestKit { }
