namespace GalvaTra
{
}
