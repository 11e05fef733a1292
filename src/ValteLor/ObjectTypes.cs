/*
 * Enumerates five map object kinds: node, way variants and relation.
 */
namespace ValteLor
{
    public enum ObjectTypes
    {
        node,
        way,
        way_line,
        way_area,
        relation
    }
}
