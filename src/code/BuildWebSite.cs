namespace BuildWebSite.code
{
}
