using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("OptimizationFramework.Tests")]
