/*
 * Carries a collider and three search settings into a Zenject container by binding the installer
 * itself, so classes resolved from that container can inject it and read the public fields.
 */
using UnityEngine;
using Zenject;

namespace MELRERO.AIs.Installer.PureInstaller
{
    public class SwitchablePlayerSearcherInstaller : Zenject.Installer<Collider, float, float, float, SwitchablePlayerSearcherInstaller>
    {
        public UnityEngine.Collider _collider;
        
        public float _searchArea;
        
        public float _searchAngle;
        
        public float _runAwayArea;
        
        public SwitchablePlayerSearcherInstaller(Collider collider, float searchArea, float searchAngle, float runAwayArea)
        {
            _collider = collider;
            _searchArea = searchArea;
            _searchAngle = searchAngle;
            _runAwayArea = runAwayArea;
        }
        
        public override void InstallBindings()
        {
            // Dependents inject this installer type to reach the settings. The three floats are
            // not bound one by one, so they never clash as same-typed bindings.
            Container.BindInstance(this);
        }
    }
}
