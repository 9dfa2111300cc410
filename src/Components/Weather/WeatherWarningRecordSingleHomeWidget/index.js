function weatherWarningRecordSingleHomeWidget(element) {
    const areaId = element.dataset.areaId;
    clearInterval(element.timer);
    fetch('/api/weather/weather-warning-record/latest?areaId=' + areaId)
        .then(response => response.status === 204 ? { items: [] } : response.json())
        .then(record => {
            if (element.dataset.areaId !== areaId) {
                return;
            }
            let index = 0;
            const show = () => element.querySelector('eui-home-card-body').innerHTML = record.items.length === 0 ? '' :
                `<h6><span class="badge text-bg-warning">${record.items[index].level}</span> ${record.items[index].title}</h6><p>${record.items[index].text}</p>`;
            show();
            element.timer = setInterval(() => {
                index = (index + 1) % record.items.length;
                show();
            }, +element.dataset.interval);
        });
}

document.querySelectorAll('.weather-warning-single').forEach(weatherWarningRecordSingleHomeWidget);
