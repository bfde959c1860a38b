// The code reads AppResource unqualified in every namespace: this makes its namespace known to all files.
global using Fenvelia.Mikro.Locale.Resx;
