/*
 * Zenject passes the four Install arguments to the constructor in order. InstallBindings then
 * registers the filled installer, so resolved classes can read its collider, area and angle
 * values.
 */
using UnityEngine;
using Zenject;

namespace MELRERO.AIs.Installer.PureInstaller
{
    public class VisiblePlayerSearcherInstaller : Zenject.Installer<Collider, float, float, float, VisiblePlayerSearcherInstaller>
    {
        public UnityEngine.Collider _collider;
        
        public float _searchArea;
        
        public float _searchAngle;
        
        public float _runAwayArea;
        
        public VisiblePlayerSearcherInstaller(Collider collider, float searchArea, float searchAngle, float runAwayArea)
        {
            _collider = collider;
            _searchArea = searchArea;
            _searchAngle = searchAngle;
            _runAwayArea = runAwayArea;
        }
        
        public override void InstallBindings()
        {
            // The fields are already set here, because Zenject constructs the installer before it
            // calls InstallBindings.
            Container.BindInstance(this);
        }
    }
}
