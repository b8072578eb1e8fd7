/*
 * Three model choices, modelA to modelC, with underlying values 0 to 2.
 */
namespace AlvaRix
{
    public enum FuncModel
    {
        modelA,
        modelB,
        modelC
    }
}
