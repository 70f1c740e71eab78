/*
 * Routing categories Query, Response and Log, numbered 0 to 2.
 */
namespace Lantelin.Cloud.Core.Class
{
    public enum RoutingTypes
    {
        Query,
        Response,
        Log
    }
}
