// Called by AppCardAccount when Disabled is true: disables the element with the given id.
window.DisableElement = function (id) {
    document.getElementById(id).disabled = true;
};
