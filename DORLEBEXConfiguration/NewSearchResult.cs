/*
 * Four outcome values: OK, Error, Abort and Timeout.
 */
namespace LanteRa.DORLEBEXConfiguration
{
    enum NewSearchResult
    { OK, Error, Abort, Timeout };
}
