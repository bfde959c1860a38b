// The lists and collections of Fenvelia.Mikro.Utility are used across the app, many files naming
// them without a using of their own.
global using Fenvelia.Mikro.Utility;
