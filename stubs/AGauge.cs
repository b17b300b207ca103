// Stand-in for the AGauge control library.
namespace AGauge { }
