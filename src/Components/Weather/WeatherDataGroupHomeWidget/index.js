document.querySelectorAll('.weather-data-group').forEach(group => {
    const items = group.querySelectorAll('.weather-data-group-item');
    let index = 0;
    setInterval(() => {
        items[index].hidden = true;
        index = (index + 1) % items.length;
        items[index].hidden = false;
    }, +group.dataset.interval);
});
