function {methodName}({arguments}) {
{methodImplementation}
}
valvarex.events.execute('{methodName}', {methodName}, [{arguments}]);
