/*
 * Section tags: the byte each section header carries to select its decoder.
 */
namespace DisplayFileEncoder
{
    enum ObjectID
    {
        UserMenuID = 0,
        IhmParameterID = 1,
        CustomParamID = 2,
        ConfigNameID = 3,
        CustomLabelID = 4
    }
}
