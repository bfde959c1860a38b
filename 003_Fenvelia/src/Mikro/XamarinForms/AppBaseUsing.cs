// The data layer reads AppBase unqualified from its own namespaces: this makes AppBase's namespace known to all files.
global using Fenvelia.Mikro.XamarinForms;
