namespace FlickFetch
{
}
