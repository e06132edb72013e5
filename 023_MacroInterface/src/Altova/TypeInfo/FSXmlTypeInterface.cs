/*
 * Declares an empty ValueFormatter and an abstract facet-check base whose private Check returns
 * FacetCheckResult.Fail for every input.
 */
namespace Altova.TypeInfo
{
    public class ValueFormatter {}

    public abstract class FacetCheckInterface
    {
      private static FacetCheckResult Check(string value, FacetInfo facet, WhitespaceType whitespaceNormalization)
      {
        return FacetCheckResult.Fail;
      }
    }
}
