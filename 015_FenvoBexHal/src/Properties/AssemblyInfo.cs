using System.Runtime.CompilerServices;

// The tests reach the internal text lookup (CoordinatorText, TextId) and resources.
[assembly: InternalsVisibleTo("FenvoBexHal.Tests")]
