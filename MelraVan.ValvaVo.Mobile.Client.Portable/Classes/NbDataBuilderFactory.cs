/*
 * Holds the dependencies that NbDataBuilder needs and hands out a fresh builder, with its own new
 * NbData, on each Create call. A builder changes its single record in place, so each record needs
 * its own builder; reusing one would overwrite a record that was already handed on.
 */
using MelraVan.ValvaVo.Mobile.Client.Portable.Interfaces;

namespace MelraVan.ValvaVo.Mobile.Client.Portable.Classes
{
    public class NbDataBuilderFactory : INbDataBuilderFactory
    {
        private readonly IAdditionalInfoProvider _additionalInfoProvider;
        private readonly INbCoordinatesConverter _coordinatesConverter;
        private readonly ISpeedConverter _speedConverter;
        private readonly IHeadingNormalizer _headingNormalizer;
        private readonly IKeyValueStorage _keyValueStorage;

        public NbDataBuilderFactory(
            IAdditionalInfoProvider additionalInfoProvider, INbCoordinatesConverter coordinatesConverter,
            ISpeedConverter speedConverter, IHeadingNormalizer headingNormalizer,
            IKeyValueStorage keyValueStorage)
        {
            _additionalInfoProvider = additionalInfoProvider;
            _coordinatesConverter = coordinatesConverter;
            _speedConverter = speedConverter;
            _headingNormalizer = headingNormalizer;
            _keyValueStorage = keyValueStorage;
        }

        public INbDataBuilder Create()
        {
            // The builder's constructor takes the coordinates converter first, so the arguments
            // follow its order rather than this class's.
            return new NbDataBuilder(_coordinatesConverter, _additionalInfoProvider, _speedConverter, _headingNormalizer, _keyValueStorage);
        }
    }
}
